/*
 * Keeps the three best scores in PlayerPrefs and the current round's score in the static
 * PlayerScore, which other code can set. Start and GameInit zero the score and hide the new-record
 * sprite. GameOver shows that sprite if the score beats the best, then merges the score into the
 * top three. Update copies all four numbers to text meshes only while GameControl.isStart is
 * false.
 */
using UnityEngine;

public class ScoreManage : MonoBehaviour {

	public tk2dTextMesh BestGrade1;
	public tk2dTextMesh BestGrade2;
	public tk2dTextMesh BestGrade3;
	public tk2dTextMesh PlayerGrade;
	public tk2dSprite newrecord;
	
	public static int PlayerScore;
	private int BestScore1;
	private int BestScore2;
	private int BestScore3;
	private bool GetScore;
	/// <summary>
	/// Slots 0 to 2 mirror the saved bests, and slot 3 takes the latest score during Sort.
	/// </summary>
	int[] arr = new int[4] ;
	
	// Use this for initialization
	void OnEnable() {
		GameEventManager.GameStart+=GameStart;
		GameEventManager.GameOver+=GameOver;
		GameEventManager.GameInit+=GameInit;
	}
	void Start () {
		BestScore1 = PlayerPrefs.GetInt("BestGrade1");
		BestScore2 = PlayerPrefs.GetInt("BestGrade2");
		BestScore3 = PlayerPrefs.GetInt("BestGrade3");
		
		arr[0] = BestScore1; 
		arr[1] = BestScore2;
		arr[2] = BestScore3;
	}
	
	// Update is called once per frame
	void Update () {
		if(!GameControl.isStart){
			PlayerGrade.text = "" + PlayerScore;
			BestGrade1.text = "" + BestScore1;
			BestGrade2.text = "" + BestScore2;
			BestGrade3.text = "" + BestScore3;
		}
	}
	/// <summary>
	/// Bubble-sorts all four slots in descending order and saves the first three, so the lowest of
	/// the four drops out. For example, bests 50, 30, 10 and a score of 40 become 50, 40, 30.
	/// </summary>
	void Sort(){
		arr[3] = PlayerScore;
		for(int i=0;i<arr.Length-1;i++)       
		{  
			for(int j=0;j<arr.Length-i-1;j++)  
			{  
				if(arr[j]<arr[j+1])  
				{  
					int temp=arr[j];   
					arr[j]=arr[j+1];   
					arr[j+1]=temp;  
				}
			}
		}  
		PlayerPrefs.SetInt("BestGrade1",arr[0]);
		PlayerPrefs.SetInt("BestGrade2",arr[1]);
		PlayerPrefs.SetInt("BestGrade3",arr[2]);
		
		BestScore1 = PlayerPrefs.GetInt("BestGrade1");
		BestScore2 = PlayerPrefs.GetInt("BestGrade2");
		BestScore3 = PlayerPrefs.GetInt("BestGrade3");
	}
	void GameStart(){
		PlayerScore = 0;
		newrecord.gameObject.SetActive(false);
	}
	void GameOver(){
		// This check runs before Sort because Sort replaces BestScore1.
		if(PlayerScore > BestScore1){
			newrecord.gameObject.SetActive(true);
		}
		Sort();
	}
	void GameInit(){
		PlayerScore = 0;
		newrecord.gameObject.SetActive(false);
	}
	
}

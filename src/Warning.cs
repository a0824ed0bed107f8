/*
 * Warning sprites slide in and out at the left or right screen edge, as chosen by type. Start runs
 * the matching coroutine, which repeats a 0.4 s iTween path every 0.4 s. The static recycle flag
 * is shared by all instances: GameOver sets it, so every live warning destroys itself in its next
 * Update, and GameStart clears it.
 */
using UnityEngine;
using System.Collections;

public enum WarningType{
	leftDoor,
	rightDoor
}

public class Warning : MonoBehaviour {
	public static bool recycle = false;
	public static bool isOn = false;
	public WarningType type;

	void OnEnable(){
		GameEventManager.GameStart+=GameStart;
		GameEventManager.GameOver+=GameOver;
	}

	/// <summary>
	/// Unsubscribing keeps destroyed warnings out of the event lists.
	/// </summary>
	void OnDisable(){
		GameEventManager.GameStart-=GameStart;
		GameEventManager.GameOver-=GameOver;
	}
	
	void Start () {
		if(type == WarningType.leftDoor){
			StartCoroutine("LeftWarning");
		}
		if(type == WarningType.rightDoor){
			StartCoroutine("RightWarning");
		}
	}
	
	IEnumerator LeftWarning () {
		// The path moves x from -480 inward to -430 and back, at z of -1.
		Vector3[] path = new Vector3[5];
		path[0] = new Vector3(-480,0,-1);
		path[1] = new Vector3(-440,0,-1);
		path[2] = new Vector3(-430,0,-1);
		path[3] = new Vector3(-440,0,-1);
		path[4] = new Vector3(-480,0,-1);
		
		while (true) {			
			// A new 0.4 s tween as each one finishes, so the in-and-out motion repeats.
			iTween.MoveTo(gameObject,iTween.Hash("path",path,"time",0.4f));
			yield return new WaitForSeconds (0.4f);
		}
	}
	IEnumerator RightWarning () {
		// This mirrors the left path on the positive x side.
		Vector3[] path = new Vector3[5];
		path[0] = new Vector3(480,0,-1);
		path[1] = new Vector3(440,0,-1);
		path[2] = new Vector3(430,0,-1);
		path[3] = new Vector3(440,0,-1);
		path[4] = new Vector3(480,0,-1);
		
		while (true) {			
			iTween.MoveTo(gameObject,iTween.Hash("path",path,"time",0.4f));
			yield return new WaitForSeconds (0.4f);
		}
	}
	
	void Update () {
		if(recycle){
			Destroy(gameObject);
		}
	}
	void GameStart(){
		recycle = false;
	}
	void GameOver(){
		recycle = true;
	}
}

/*
 * Swaps which of four scene objects is active, looking them up by name when switchScene or
 * switchSceneDelay messages arrive. The delayed form hands the second half of the swap to a
 * coroutine, and CurrentScene is updated only when that coroutine runs.
 */
using UnityEngine;
using System.Collections;

public class SceneManage : MonoBehaviour 
{
	public GameObject Scene01;	
	public GameObject Scene02;
	public GameObject Scene03;	
	public GameObject Scene04;

	private string CurrentSceneName;

	private GameObject CurrentScene;
	private GameObject LoadScene;
	//Place scene in table
	private Hashtable SceneTable;

	/// <summary>
	/// Runs before Start, so the name table is ready for its lookup; listeners added here are
	/// removed in OnDisable.
	/// </summary>
	void OnEnable()
	{
		SceneTable = new Hashtable();
		SceneTable.Add("Scene01" , Scene01);
		SceneTable.Add("Scene02" , Scene02);
		SceneTable.Add("Scene03" , Scene03);
		SceneTable.Add("Scene04" , Scene04);

		Messenger.AddListener<string>("switchScene" , SwitchScene);
		Messenger.AddListener<string , float>("switchSceneDelay" , SwitchScene);
	}	

	void OnDisable()
	{
		Messenger.RemoveListener<string>("switchScene" , SwitchScene);
		Messenger.RemoveListener<string , float>("switchSceneDelay" , SwitchScene);
	}

	void Start () 
	{
		CurrentSceneName = "Scene01";
		CurrentScene = SceneTable[CurrentSceneName] as GameObject;
		CurrentScene.SetActive(true);
	}

	void SwitchScene(string LoadSceneName)
	{
		if(SceneTable.Contains(LoadSceneName))
		{
			LoadScene = SceneTable[LoadSceneName] as GameObject;

			CurrentScene.SetActive(false);
			CurrentScene = LoadScene;
			CurrentSceneName = LoadSceneName;
			CurrentScene.SetActive(true);			
		}
		else
		{
			Debug.Log("No find " + LoadSceneName);
		}
	}

	void SwitchScene(string LoadSceneName , float DelayTime)
	{
		if(SceneTable.Contains(LoadSceneName))
		{
			LoadScene = SceneTable[LoadSceneName] as GameObject;
			CurrentSceneName = LoadSceneName;

			// A delay of 2 hides the current scene now and shows the new one two seconds later.
			if(DelayTime >= 0)	//Hide before load
			{
				CurrentScene.SetActive(false);
				StartCoroutine(WaitForLoadScene(DelayTime));
			}
			// A delay of -2 shows the new scene now and hides the old one after 2 seconds, so both
			// are briefly visible.
			if(DelayTime < 0)	//Hide after load
			{
				LoadScene.SetActive(true);
				StartCoroutine(WaitForCurrentScene(-DelayTime));
			}
		}
		else
		{
			Debug.Log("No find " + LoadSceneName);
		}

	}

	IEnumerator WaitForLoadScene(float time)
	{
		yield return new WaitForSeconds(time);

		CurrentScene = LoadScene;		
		CurrentScene.SetActive(true);	
	}

	IEnumerator WaitForCurrentScene(float time)
	{
		yield return new WaitForSeconds(time);

		CurrentScene.SetActive(false);	
		CurrentScene = LoadScene;	
	}
}

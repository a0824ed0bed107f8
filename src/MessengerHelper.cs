using UnityEngine;

// helper class to cleanup message table
public sealed class MessengerHelper : MonoBehaviour {

	void Awake()
	{	//About Cross Level Reference
		// Kept across level loads so the cleanup below runs on each load.
		DontDestroyOnLoad(gameObject);
	}

	public void OnLevelWasLoaded(int unused)
	{	//清除字典
		Messenger.Cleanup();
	}

}

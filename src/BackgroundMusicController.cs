/*
 * Finds or creates the single background-music controller, and sets or stops the AudioSource on
 * its own object. Instance first looks for an active controller and creates one, kept across scene
 * loads, only when none exists. CheckBGMusicState adds a source if missing and reads the music
 * setting only when called, so the volume changes only when it is called again.
 */
using UnityEngine;

public class BackgroundMusicController : MonoBehaviour 
{
	private static BackgroundMusicController instance;
	public static BackgroundMusicController Instance
	{
		get
		{
			if( instance == null ){
				instance = FindObjectOfType( typeof(BackgroundMusicController)) as BackgroundMusicController;
				//如果场景中没有BackgroundMusicController，则创建一个
				if( instance == null ){ 
					instance = new GameObject("BackgroundMusicController").AddComponent<BackgroundMusicController>();
					DontDestroyOnLoad(instance.gameObject);
				}
			}
			return instance;
		}
	}

	public void CheckBGMusicState()  
	{  
		AudioSource audioSrc = gameObject.GetComponent<AudioSource>();
		if(audioSrc == null)
		{
			audioSrc = gameObject.AddComponent<AudioSource>();
		}
		// On plays the music at its usual 0.8; any other state mutes.
		if(PlayerPrefsController.Instance.bgMusicState == AudioState.turnOn)
		{
			audioSrc.volume = 0.8f;
		}
		else
		{
			audioSrc.volume = 0;
		}
	}

	public void Stop()
	{
		AudioSource audioSrc = gameObject.GetComponent<AudioSource>();
		if(audioSrc != null && audioSrc.isPlaying)
		{
			audioSrc.Stop();
		}
	}
}

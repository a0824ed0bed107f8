using UnityEngine;

public class EffectMusicController : MonoBehaviour 
{
	private static EffectMusicController instance;
	public static EffectMusicController Instance
	{
		get
		{
			if( instance == null ){
				instance = FindObjectOfType( typeof(EffectMusicController)) as EffectMusicController;
				//如果场景中没有EffectMusicController，则创建一个
				if( instance == null ){ 
					instance = new GameObject("AudioController").AddComponent<EffectMusicController>();
				}
				
			}
			return instance;
		}
	}
	
	private GameObject cameraTemp;  
	private AudioSource audioSrc;

	private AudioClip buttonAudioClip;
	
	void Awake()  
	{  
		// Looked up before the duplicate check, so every copy finds the camera.
		cameraTemp = GameObject.FindGameObjectWithTag("MainCamera");  
		if( instance == null )
		{
			instance = this;
			DontDestroyOnLoad(gameObject);
			// Only the kept instance loads the button sound.
			buttonAudioClip = Resources.Load("button_click") as AudioClip;  
		}
		else if( instance != this )
		{
			Destroy(gameObject);
			return;
		}
		Setup();  		
	}  
	
	void Setup()  
	{  
		if(audioSrc == null)
		{
			audioSrc = gameObject.GetComponent<AudioSource>();
		}
		
		// The volume is set from the preference only when the AudioSource is added here; a reused
		// one keeps its own volume.
		if(audioSrc == null)
		{
			audioSrc = gameObject.AddComponent<AudioSource>();  
			audioSrc.playOnAwake = false;  
			CheckSoundEffectState();  			
		}
	}  
	
	public void Play(AudioClip clip)  
	{  
		//place to our current camera's position, it will still audible even though it is just a one shot effort  
		//Camera change  
		if(camera == null)
		{
			cameraTemp = GameObject.FindGameObjectWithTag("MainCamera");  
		}
		// Moves to the camera so the one-shot sound plays where the listener is.
		gameObject.transform.position = cameraTemp.transform.position;
		
		audioSrc.PlayOneShot(clip);
		
	}  
	
	public void Stop()  
	{  
		if(audioSrc.isPlaying)   
		{  
			audioSrc.Stop();   
		}  
	} 
	
	public void PlayButtonAudio()
	{  
		//place to our current camera's position, it will still audible even though it is just a one shot effort  
		//Camera change  
		if(camera == null)
		{
			cameraTemp = GameObject.FindGameObjectWithTag("MainCamera");  
		}
		gameObject.transform.position = cameraTemp.transform.position;

		audioSrc.PlayOneShot(buttonAudioClip);	
	}  
	
	public void CheckSoundEffectState()  
	{  
		// Call again after the setting changes, since the volume is not updated otherwise.
		if(PlayerPrefsController.Instance.soundEffectState == AudioState.turnOn)
		{
			// On means half volume; any other state mutes.
			audioSrc.volume = 0.5f;
		}
		else
		{
			audioSrc.volume = 0;
		}
	}
}

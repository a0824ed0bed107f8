/*
 * Plays background music through BgMusic and one-shot effects through tk2dUIAudioManager. Static
 * flags let other code switch sound off and ask for the attack sound. Update acts on these flags
 * and on GamePause's pause and continue flags. Game events swap the music clip: title on init and
 * in-game on start. On game over, the death sound plays, then a coroutine plays the door-close
 * sound and switches to the result music.
 */
using UnityEngine;
using System.Collections;

public class SoundManage : MonoBehaviour {
	public GameObject speakerOn;
	public GameObject speakerOff;
	public AudioSource BgMusic;
	
	public AudioClip Title;
	public AudioClip Ingame;
	public AudioClip Result;
	public AudioClip Enter;
	public AudioClip Attack;
	public AudioClip DoorClose;
	public AudioClip Death;

	public static bool AttackSound;
	public static bool SoundOn;  //控制声音开关
	void OnEnable(){
		GameEventManager.GameStart+=GameStart;
		GameEventManager.GameOver+=GameOver;
		GameEventManager.GameInit+=GameInit;
	}
	void Start(){
		SoundOn = true;
	}
	
	void Update()
	{
		if(SoundOn){
			if (AttackSound) {
				// The flag is cleared first so each request plays the attack sound once.
				AttackSound = false;
				PlaySound (Attack);
			}
			if(GamePause.pause && BgMusic.isPlaying){
				BgMusic.Pause();
			}
			if(GamePause.gameContinue && !BgMusic.isPlaying && SoundOn){
				BgMusic.volume = 0;
				BgMusic.Play ();
				iTween.AudioTo(BgMusic.gameObject,iTween.Hash("volume",0.8f,"time",0.3f,"delay",0.5f));
				// Clearing the flag keeps the resume from repeating on later frames.
				GamePause.gameContinue = false;
			}
		}
	}
	
	/// <summary>
	/// Starts the clip at zero volume, then fades it to 0.8 over 0.3 s after a 0.5 s delay.
	/// </summary>
	void transformBgSound(AudioClip clipName){
		BgMusic.Stop();
		BgMusic.volume = 0;
		BgMusic.clip = clipName;
		BgMusic.Play ();
		iTween.AudioTo(BgMusic.gameObject,iTween.Hash("volume",0.8f,"time",0.3f,"delay",0.5f));

	}
	/// <summary>
	/// Switches sound on or off and swaps the speaker icons. Turning sound on plays BgMusic again
	/// with the same fade-in used elsewhere.
	/// </summary>
	void SoundSwitch(){
		if (SoundOn) {
			SoundOn = false;
			speakerOn.SetActive (false);
			speakerOff.SetActive (true);
			if (BgMusic.isPlaying) {
				BgMusic.Pause ();
			}
				
		} else {
			SoundOn = true; 
			speakerOn.SetActive (true);
			speakerOff.SetActive (false);
			BgMusic.volume = 0;
			BgMusic.Play ();
			iTween.AudioTo(BgMusic.gameObject,iTween.Hash("volume",0.8f,"time",0.3f,"delay",0.5f));

		}
	}
	

	/// <summary>
	/// The door-close sound plays 1.2 s after game over, and the result music starts 0.8 s after
	/// that.
	/// </summary>
	IEnumerator PlayDoorCloseSound(){
		yield return new WaitForSeconds (1.2f);
		PlaySound (DoorClose);
		yield return new WaitForSeconds (0.8f);
		transformBgSound(Result);
	}
	void PlaySound(AudioClip audioClip){
		tk2dUIAudioManager.Instance.Play(audioClip);
	}
	void GameStart(){
		if (SoundOn) {
			BgMusic.Stop();
			PlaySound(Enter);
			transformBgSound(Ingame);
		}
	}
	void GameOver(){
		// The game-over sounds play only if music is currently playing.
		if (SoundOn && BgMusic.isPlaying) {		
			BgMusic.Stop();
			StartCoroutine("PlayDoorCloseSound");
			PlaySound(Death);
		}
	}
	void GameInit(){
		if (SoundOn) {
			transformBgSound(Title);
		}		
		AttackSound = false;
	}
}

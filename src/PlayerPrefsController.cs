/*
 * Keeps the background music, sound effect and review settings in memory and mirrors each change
 * into PlayerPrefs under fixed keys. The first read of Instance builds the single object and loads
 * every setting, writing a default for any key not yet stored. The two audio toggles flip the
 * in-memory value, save it, and then tell the matching audio controller to re-check its state.
 */
using UnityEngine;


public class PlayerPrefsController {
    private const string Game_BGMusicState = "Game_BGMusicState";
    private const string Game_SoundEffectState = "Game_SoundEffectState";
    private const string Game_ReviewState = "Game_ReviewState";

    public AudioState bgMusicState; //on or off
    public AudioState soundEffectState;//on or off
    public ReviewState reviewState;//on or off

    private static PlayerPrefsController instance;

    public static PlayerPrefsController Instance
    {
        get
        {
            // Created lazily on first access; later reads return the same object without reading
            // PlayerPrefs again.
            if(instance == null){
                instance = new PlayerPrefsController();
                instance.GetAllPrefs();
            }
            return instance;
        }
    }

    /// <summary>
    /// A missing key is written at once, so after the first run every key exists: music and effects
    /// default to turnOn, review to Off.
    /// </summary>
    private void GetAllPrefs(){        
        if (PlayerPrefs.HasKey(Game_BGMusicState)){//Check music is exist.      
            bgMusicState = (AudioState)PlayerPrefs.GetInt(Game_BGMusicState);
        }
        else{
            bgMusicState = AudioState.turnOn; 
            PlayerPrefs.SetInt(Game_BGMusicState, (int)bgMusicState);
        }

        if (PlayerPrefs.HasKey(Game_SoundEffectState)){
            soundEffectState = (AudioState)PlayerPrefs.GetInt(Game_SoundEffectState);
        }
        else{
            soundEffectState = AudioState.turnOn;
            PlayerPrefs.SetInt(Game_SoundEffectState, (int)soundEffectState);
        }

        if(PlayerPrefs.HasKey(Game_ReviewState)){
            reviewState = (ReviewState)PlayerPrefs.GetInt(Game_ReviewState);
        }else{
            reviewState = ReviewState.Off;
            PlayerPrefs.SetInt(Game_ReviewState, (int)reviewState);
        }

    }

    //게임의 배경음악을 종료 하거나 재개합니다.
    public void ChangeBgMusicState(){
        if(bgMusicState == AudioState.turnOn){
            bgMusicState = AudioState.turnOff;
        }
        else{
            bgMusicState = AudioState.turnOn;
        }
        PlayerPrefs.SetInt(Game_BGMusicState, (int)bgMusicState);
        BackgroundMusicController.Instance.CheckBGMusicState();
    }

    //게임의 이펙트 사운드를 종료 하거나 재개합니다.
    public void ChangeSoundEffectState(){
        if (soundEffectState == AudioState.turnOn)
        {
            soundEffectState = AudioState.turnOff;
        }
        else
        {
            soundEffectState = AudioState.turnOn;
        }
        Debug.Log(soundEffectState);
        PlayerPrefs.SetInt(Game_SoundEffectState, (int)soundEffectState);
        EffectMusicController.Instance.CheckSoundEffectState();
    }

    //게임종료시 배경음악을 중지 시킵니다.
    public void StopBgMusic()
    {
        BackgroundMusicController.Instance.Stop();
    }

    /// <summary>
    /// One-way: only moves Off to On and saves it; when the state is already On, nothing changes
    /// and nothing is written.
    /// </summary>
    public void ChangeReviewState(){
        if(reviewState == ReviewState.Off){
            reviewState = ReviewState.On;
            PlayerPrefs.SetInt(Game_ReviewState, (int)reviewState);
        }
    }
}

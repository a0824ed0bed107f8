/*
 * Counts a 15-second round down while the game is started, showing the remaining time and the
 * player score, and raises game over once the countdown reaches zero.
 */
using UnityEngine;

public class TimerControl : MonoBehaviour {

    //스코어와 시간 텍스트 메시 생성
    public tk2dTextMesh time;
    public tk2dTextMesh score;
    public static float Timer;
    //타이머 시작 상태 변수
    public static bool StartTimer;

    void OnEnable()
    {
        //이벤트 매니저의 GameStart 이벤트에 델리게이트 가입
        GameEventManager.GameStart += GameStart;
        GameEventManager.GameOver += GameOver;
        GameEventManager.GameInit += GameInit;
    }
    void Update()
    {
        if (Timer == 0 && StartTimer)
        {
            NinjaControl.NextStart = false;
            GameEventManager.TriggerGameOver();
        }
        if (StartTimer && GameControl.isStart)
        {
            Timer -= Time.deltaTime;
            // Clamped to exactly 0 so the Timer == 0 check above can fire on the next frame; for
            // example, 0.01 minus 0.02 becomes 0 rather than -0.01.
            if (Timer < 0)
            {
                Timer = 0;
            }
            score.text = "" + ScoreManage.PlayerScore;
            time.text = Timer.ToString("0.00");
        }
    }
    void GameStart()
    {
        Timer = 15;
        StartTimer = true;
    }
    void GameOver()
    {
        StartTimer = false;
    }

    void GameInit()
    {
        Timer = 15;
        time.text = "15.00";
    }
}

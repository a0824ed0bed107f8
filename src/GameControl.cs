using UnityEngine;
using System.Collections;

/// <summary>
/// Starts the game and holds its round state; the pause and result panels' buttons send their
/// handlers here by name.
/// </summary>
public class GameControl : MonoBehaviour {

	public static bool isStart;		//回合进行中
	public static bool isOver;		//回合已结束
	public static bool pausetomenu;	//暂停后返回主界面，所有图形回收

	void OnEnable()
	{
		GameEventManager.GameOver+=GameOver;
		GameEventManager.GameInit+=GameInit;
	}

	void Start()
	{
		GameEventManager.TriggerGameInit();	//游戏开始
	}

	//暂停界面：继续游戏
	void Continue()
	{
		GamePause._instance.transfromGameState();
		GamePause.pause = false;
		GamePause._instance.pausePanel.SetActive(false);
	}

	//暂停界面：返回主界面
	IEnumerator Menu()
	{
		GamePause._instance.pausePanel.SetActive(false);
		// Time runs again so that the wait below ends; the round stops so that the timer stays.
		isStart = false;
		GamePause._instance.continueGame();
		pausetomenu = true;
		yield return new WaitForSeconds(0.1f);
		pausetomenu = false;
		GameEventManager.TriggerGameInit();
	}

	//结果界面：返回主界面
	void Back()
	{
		ResultMove.BackResult = true;
		GameEventManager.TriggerGameInit();
	}

	void GameInit()
	{
		isStart = false;
		isOver = false;
		GuideControl.guideStart = true;	//每回合前都有教程引导
	}

	void GameOver()
	{
		isStart = false;
		isOver = true;
	}
}

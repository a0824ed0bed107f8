using UnityEngine;
using System.Collections;

/// <summary>
/// Creates the doors, overlays, +4 sign and warnings from their prefabs as the round goes.
/// </summary>
public class MoveManage : MonoBehaviour {

	public static bool Plus;		//时间+4秒动画

	public GameObject leftDoor;
	public GameObject rightDoor;
	public GameObject defeate;
	public GameObject timeOver;
	public GameObject pluse;
	public GameObject leftWarning;
	public GameObject rightWarning;

	void OnEnable()
	{
		GameEventManager.GameStart+=GameStart;
		GameEventManager.GameOver+=GameOver;
		GameEventManager.GameInit+=GameInit;
	}

	void Create(GameObject prefab)
	{
		Instantiate(prefab, prefab.transform.position, Quaternion.identity);
	}

	void Update () {
		if (Plus) {
			Plus = false;
			Create(pluse);
		}
		// Once a round, when the running timer falls under 5 s, both edges warn.
		if (!Warning.isOn && TimerControl.StartTimer && GameControl.isStart && TimerControl.Timer < 5) {
			Warning.isOn = true;
			Create(leftWarning);
			Create(rightWarning);
		}
	}

	//结果界面在关门后2秒下降，与结果音乐同时
	IEnumerator ShowResult()
	{
		yield return new WaitForSeconds(2f);
		ResultMove.ShowResult = true;
	}

	void GameStart()
	{
		Warning.isOn = false;
		Warning.recycle = false;
	}

	void GameOver()
	{
		Create(leftDoor);
		Create(rightDoor);
		Create(TimerControl.Timer == 0 ? timeOver : defeate);
		StartCoroutine("ShowResult");
	}

	void GameInit()
	{
		Warning.recycle = true;	//清除从暂停界面返回时留下的警告
	}
}

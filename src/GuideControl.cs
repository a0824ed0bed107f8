/*
 * Runs the ninja-tapping part of the tutorial and hands control to the real game. Update resets
 * the scene on guideStart and raises HandControl.startMove, NinjaClick plays the attack and sets
 * the static click flag that HandControl.Update consumes, and StartButton ends the guide by
 * triggering game start.
 */
using UnityEngine;
using System.Collections;

public class GuideControl : MonoBehaviour {
	
	public tk2dSpriteAnimator attack;
	public tk2dSpriteAnimator boom1;
	public tk2dSpriteAnimator boom2;

	public tk2dSprite indexNinja;
	public tk2dSprite otherNinja1;
	public tk2dSprite otherNinja2;

	public tk2dTextMesh score;

	public GameObject startButton;
	public GameObject instruction1;
	public GameObject instruction2;
	public GameObject instruction3;

	public static bool click;
	public static bool guideStart;

	// Use this for initialization
	private void Awake () {
	
		iTween.CameraFadeAdd();//淡入淡出
	}

	//当手指第一次接触到忍者时忍者会执行攻击动作,询问是否为点击为真，如果真则将教程界面设为不可见。
	private IEnumerator NinjaClick()
	{
		// Acts only after Instruction1Click has allowed it, and the flag is cleared at once, so
		// repeat taps do nothing.
		if(HandControl.CanBeClick)
		{
			// Cleared before the first yield, so a second tap during the 0.5 second animation
			// cannot restart it.
			HandControl.CanBeClick = false;
			indexNinja.SetSprite("main_ninja_black_3");
			score.text = "1";
			otherNinja1.gameObject.SetActive(false);  
			otherNinja2.gameObject.SetActive(false);
			attack.gameObject.SetActive(true);
			boom1.gameObject.SetActive(true);
			boom2.gameObject.SetActive(true);
			attack.Play("attack");
			boom1.Play("boom");
			boom2.Play("boom");
			// The attack and explosions show for 0.2 seconds, then the ninja sprite stays another
			// 0.3 seconds before it hides.
			yield return new WaitForSeconds(0.2f);
			attack.gameObject.SetActive(false);
			boom1.gameObject.SetActive(false);
			boom2.gameObject.SetActive(false);
			yield return new WaitForSeconds(0.3f);
			indexNinja.gameObject.SetActive(false);
			click = true;

			startButton.SetActive(true);//立即自动弹出提示开始按钮
		}
	}

	//startButton相当于指示如何进入游戏的按钮，当点击后，开始运行游戏，将背景变黑，并将引导界面和最后一步提示给隐藏了。
	private IEnumerator StartButton()
	{
		iTween.CameraFadeFrom(0.6f,0.6f);//隐藏教程算是给玩家的一个打开按钮的提示
		yield return new WaitForSeconds(0.3f);
		GameEventManager.TriggerGameStart();
		GameControl.isStart = true;
		startButton.SetActive(false);
		instruction3.SetActive(false);
	}

	//初始化将一些按钮和提示这些设置为不可见
	private void Init()
	{
		indexNinja.gameObject.SetActive(true);
		indexNinja.SetSprite("main_ninja_black_1_1");
		otherNinja1.gameObject.SetActive(true);  
		otherNinja2.gameObject.SetActive(true);
		startButton.SetActive(false);
		instruction1.SetActive(false);
		instruction2.SetActive(false);
		instruction3.SetActive(false);
		// Anchors instruction3 relative to the start button, 80 units left and 130 up, rather than
		// at a fixed spot.
		instruction3.transform.position = startButton.transform.position + new Vector3(-80,130,0);
		score.text = "0";
	}

	// Update is called once per frame
	void Update () {
	
		if(guideStart)
		{
			Init();
			// Cleared at once so the reset runs once per request instead of every frame.
			guideStart = false;
			HandControl.startMove = true;
		}
	}
}

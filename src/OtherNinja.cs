/*
 * Drives one base shape. On Start it reads the statics NinjaControl set just before spawning,
 * picks its animation, and flies from the origin to its layout slot. A click sets the shared
 * NinjaClick flag for NinjaJuge to handle. The static boom flag, shared by all instances, makes
 * each one play the explosion and then destroy itself; returning to the menu destroys them too.
 */
using UnityEngine;
using System.Collections;

public class OtherNinja : MonoBehaviour {
		 tk2dSpriteAnimator ninja;
	//布局控制
		public static int PositionX;
		public static int PositionY;
		/// <summary>
		/// Static, so one assignment explodes every base shape at once.
		/// </summary>
		public static bool boom;							//爆炸效果
		public static int ninjaColor;						//基本颜色
		public static int ninjaType;						//基本类型
	//事件检测
		public static bool NinjaClick;						//点击事件
		bool recycle;										//回收删除
		/// <summary>
		/// Keeps Update from starting NinjaBoom again on every frame while the explosion plays.
		/// </summary>
		bool isdead;										//给被击图形续命	
		string AnimatorString;								//图形名称
		bool DoubleClick;									//双击控制
	// Use this for initialization
	void Awake () {
		iTween.ScaleTo (gameObject, iTween.Hash ("scale", new Vector3 (1, 1, 1), "time", 0f));//基础图形生成大小
	}
	void OnEnable()
	{
		GameEventManager.GameStart+=GameStart;
		GameEventManager.GameOver+=GameOver;
	}
	void OnDisable()
	{
		GameEventManager.GameStart-=GameStart;
		GameEventManager.GameOver-=GameOver;
	}
	void Start()
	{
		ninja=this.GetComponent<tk2dSpriteAnimator>();	
		#region 图形判断
		// Color 0 to 5 picks the prefix and type 0 to 4 picks the suffix 1 to 5; for example,
		// color 2 with type 3 plays green_4.
		if (ninjaColor == 0){
			switch (ninjaType){
			case 0:
				AnimatorString="black_1";
				break;
			case 1:
				AnimatorString="black_2";
				break;
			case 2:
				AnimatorString="black_3";
				break;
			case 3:
				AnimatorString="black_4";
				break;
			case 4:
				AnimatorString="black_5";
				break;
			}		   
		}
		if (ninjaColor == 1) {
			switch (ninjaType){
			case 0:
				AnimatorString="blue_1";
				break;
			case 1:
				AnimatorString="blue_2";
				break;
			case 2:
				AnimatorString="blue_3";
				break;
			case 3:
				AnimatorString="blue_4";
				break;
			case 4:
				AnimatorString="blue_5";
				break;
			}
		}
		if (ninjaColor == 2) {
			switch (ninjaType){
			case 0:
				AnimatorString="green_1";
				break;
			case 1:
				AnimatorString="green_2";
				break;
			case 2:
				AnimatorString="green_3";
				break;
			case 3:
				AnimatorString="green_4";
				break;
			case 4:
				AnimatorString="green_5";
				break;
			}
		}
		if (ninjaColor == 3) {
			switch (ninjaType){
			case 0:
				AnimatorString="grey_1";
				break;
			case 1:
				AnimatorString="grey_2";
				break;
			case 2:
				AnimatorString="grey_3";
				break;
			case 3:
				AnimatorString="grey_4";
				break;
			case 4:
				AnimatorString="grey_5";
				break;
			}
		}
		if (ninjaColor == 4) {
			switch (ninjaType){
			case 0:
				AnimatorString="purple_1";
				break;
			case 1:
			AnimatorString="purple_2";
				break;
			case 2:
				AnimatorString="purple_3";
				break;
			case 3:
				AnimatorString="purple_4";
				break;
			case 4:
				AnimatorString="purple_5";
				break;
			}
		}
		if (ninjaColor == 5) {
			switch (ninjaType){
			case 0:
				AnimatorString="red_1";
				break;
			case 1:
				AnimatorString="red_2";
				break;
			case 2:
				AnimatorString="red_3";
				break;
			case 3:
				AnimatorString="red_4";
				break;
			case 4:
				AnimatorString="red_5";
				break;
			}
		}
		#endregion
		ninja.Play(AnimatorString);//播放图形名称
		Move(PositionX,PositionY);//移动坐标
	}

	//移动坐标控制
	void Move(int PositionX, int PositionY)
	{
		// The path runs over 0.1 s from the origin, where NinjaControl spawns every shape, to the
		// slot for this level and position.
		Vector3[] path={
			new Vector3(0,0,0),
			NinjaControl.position[PositionX][PositionY]				//布局由NinjaControl全局控制
		};

	  iTween.MoveTo(gameObject,iTween.Hash("path",path,"time",0.1f));
	}
	//执行单双击
	void OnMouseDown()
	{
		StartCoroutine("WaitClick");
	}
	///<summary>
	//单双击控制
	///</summary>
	///<returns>
	//判定双击时机0.3s
	///</returns>
	IEnumerator WaitClick()
	{
		// Only the first click in a 0.3 s window raises NinjaClick, so a double click cannot be
		// counted twice.
		if(!DoubleClick)
		{
			NinjaClick=true;				//单击时返回NinjaClick,由NinjaJuge执行点击事件
			DoubleClick=true;
		}
		yield return new WaitForSeconds (0.3f);
		
		DoubleClick=false;
	}
	//系统方法控制
	void Update () {
		if (boom&&!isdead) {
			StartCoroutine("NinjaBoom");
		}
		if (recycle) {
			// recycle is raised by NinjaBoom or pausetomenu; destroying here ends this instance.
			Destroy(gameObject);
		}
		if (GameControl.pausetomenu) {
			StartCoroutine("pausetomenu");
		}
	}
	//返回主界面时所有图形回收
	IEnumerator pausetomenu()
	{
		recycle = true;
		yield return new WaitForSeconds (0.01f);
		recycle = false;
	}
	///<summary>
	//生成爆炸效果
	///</summary>
	///<returns>
	//爆炸效果0.2秒完成
	///</returns>
	IEnumerator NinjaBoom()
	{
		isdead = true;
		ninja.Play("boom");
		yield return new WaitForSeconds (0.2f);
		// boom is shared, so the first shape to finish clears it for all of them. The rest keep
		// going because their own isdead was set when they started.
		boom=false;
		isdead=false;
		recycle=true;
		yield return new WaitForSeconds (0.01f);
		recycle=false;
	}
	//游戏状态相关事件控制
	void GameStart()
	{
		boom=false;		
	}
	void GameOver()
	{
		boom=true;		
	}
}

using UnityEngine;
using System.Collections;

/// <summary>
/// The odd figure: OtherNinja's twin, with layout, colour and click state of its own.
/// </summary>
public class IndexNinja : MonoBehaviour {
		tk2dSpriteAnimator ninja;
	//布局控制
		public static int PositionX;
		public static int PositionY;
		public static bool boom;							//爆炸效果
		public static int ninjaColor;						//试剂颜色
		public static int ninjaType;						//试剂类型
	//事件检测
		public static bool NinjaClick;						//点击事件
		bool isdead;										//给被击图形续命
		bool DoubleClick;									//双击控制
		static string[] colors = {"black", "blue", "green", "grey", "purple", "red"};

	void Awake () {
		iTween.ScaleTo (gameObject, iTween.Hash ("scale", new Vector3 (1, 1, 1), "time", 0f));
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
	/// <summary>
	/// Colour 0 to 5 and type 0 to 4 play black to red with suffix 1 to 5, as in OtherNinja.
	/// </summary>
	void Start()
	{
		ninja=this.GetComponent<tk2dSpriteAnimator>();
		ninja.Play(colors[ninjaColor] + "_" + (ninjaType + 1));
		Vector3[] path={
			new Vector3(0,0,0),
			NinjaControl.position[PositionX][PositionY]
		};
		iTween.MoveTo(gameObject,iTween.Hash("path",path,"time",0.1f));
	}
	void OnMouseDown()
	{
		StartCoroutine("WaitClick");
	}
	//判定双击时机0.3s
	IEnumerator WaitClick()
	{
		if(!DoubleClick)
		{
			NinjaClick=true;				//由NinjaJuge执行点击事件
			DoubleClick=true;
		}
		yield return new WaitForSeconds (0.3f);
		DoubleClick=false;
	}
	void Update () {
		if (boom&&!isdead) {
			StartCoroutine("NinjaBoom");
		}
		if (GameControl.pausetomenu) {
			Destroy(gameObject);			//返回主界面时回收
		}
	}
	//爆炸效果0.2秒完成
	IEnumerator NinjaBoom()
	{
		isdead = true;
		ninja.Play("boom");
		yield return new WaitForSeconds (0.2f);
		boom=false;
		Destroy(gameObject);
	}
	void GameStart()
	{
		boom=false;
	}
	void GameOver()
	{
		boom=true;
	}
}

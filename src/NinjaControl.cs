/*
 * Spawns each round of shapes and plays the hit effect. Awake fills a jagged table of layout
 * offsets, one row per level. CreateNinja picks a base color and type and one differing odd shape,
 * then spawns the odd shape and the base shapes at that row's offsets from the object pools. Other
 * scripts drive it through static flags: NextStart queues the next round after a half-second
 * delay, and Attacked plays the hit animation. Update consumes each flag once.
 */
using UnityEngine;
using System.Collections;

public class NinjaControl : MonoBehaviour {
	public OtherNinja otherNinja;
	public IndexNinja indexNinja;
	public tk2dSpriteAnimator attack;
	public static int level;		//当前关卡
	public static int FindCount;	//已找出试剂计数
	public static bool NextStart;	//生成下一关卡
	public static bool Attacked;	//生成攻击动画	
	public static int attackPosition;	//攻击动画
	private int NinjaNum;
	private int indexNum;
	/// <summary>
	/// Row r is the layout for level r+1; Awake fills rows 0 to 4 with 3, 4, 6, 6 and 9 offsets,
	/// matching the NinjaNum values in CreateNinja.
	/// </summary>
	public static Vector3[][] position=new Vector3[7][];
	void OnEnable()
	{
		GameEventManager.GameStart+=GameStart;
		GameEventManager.GameOver+=GameOver;
		GameEventManager.GameInit+=GameInit;//以上均为游戏状态相关的事件控制
	}
	// Use this for initialization
	void Awake () {
		ObjectPoolExtensions.CreatePool<OtherNinja>(otherNinja);
		ObjectPoolExtensions.CreatePool<IndexNinja>(indexNinja);
		for (int i=0;i<5;i++) {
			switch(i){
			case 0:
				position[0]=new Vector3[3];
				break;
			case 1:
				position[1]=new Vector3[4];
				break;
			case 2:
				position[2]=new Vector3[6];
				break;
			case 3:
				position[3]=new Vector3[6];
				break;
			case 4:
				position[4]=new Vector3[9];
				break;			
			}
		}
		position [0] [0] = new Vector3 (-200f, 0, 0);
		position [0] [1] = new Vector3 (0, 0, 0);
		position [0] [2] = new Vector3 (200f, 0, 0);
		
		position [1] [0] = new Vector3 (-200f, 0, 0);
		position [1] [1] = new Vector3 (0, 200f, 0);
		position [1] [2] = new Vector3 (0, -200f, 0);
		position [1] [3] = new Vector3 (200f, 0, 0);
		
		position [2] [0] = new Vector3 (-200f, 100f, 0);
		position [2] [1] = new Vector3 (0, 100f, 0);
		position [2] [2] = new Vector3 (200f, 100f, 0);
		position [2] [3] = new Vector3 (-200f, -100f, 0);
		position [2] [4] = new Vector3 (0, -100f, 0);
		position [2] [5] = new Vector3 (200f, -100f, 0);
		
		position [3] [0] = new Vector3 (-200f, 100f, 0);
		position [3] [1] = new Vector3 (0, 200f, 0);
		position [3] [2] = new Vector3 (200f, 100f, 0);
		position [3] [3] = new Vector3 (-200f, -100f, 0);
		position [3] [4] = new Vector3 (0, -200, 0);
		position [3] [5] = new Vector3 (200f, -100f, 0);
		
		
		position [4] [0] = new Vector3 (-200f, 200f, 0);
		position [4] [1] = new Vector3 (0, 200f, 0);
		position [4] [2] = new Vector3 (200f, 200f, 0);
		position [4] [3] = new Vector3 (-200f, 0, 0);
		position [4] [4] = new Vector3 (0, 0, 0);
		position [4] [5] = new Vector3 (200f, 0f, 0);
		position [4] [6] = new Vector3 (-200f, -200f, 0);
		position [4] [7] = new Vector3 (0, -200, 0);
		position [4] [8] = new Vector3 (200f, -200f, 0);
	}
	//延时生成下一组图形
	IEnumerator create()
	{
		yield return new WaitForSeconds(0.5f);
		// Shapes are spawned only if TimerControl.StartTimer is still true once the half-second
		// delay is over.
		if(TimerControl.StartTimer)
		{
			StartCoroutine("CreateNinja");
		}
	}
	//开始创建控制图形选项
	IEnumerator CreateNinja()
	{
		if (level == 1) {
			NinjaNum=3;							
		}
		if(level == 2) {
			NinjaNum=4;
		}
		if(level == 3) {
			NinjaNum=6;
		}
		if(level == 4) {
			NinjaNum=6;
		}
		if(level == 5) {
			NinjaNum=9;
		}
		
		OtherNinja.ninjaColor = Random.Range(0,6);//生成基本图片颜色与样式
		OtherNinja.ninjaType = Random.Range(0,5);
		
		// Below seven finds in the current level, the odd shape differs in color, and its type may
		// still match. From seven on it keeps the base color and differs only in type, so finds 7,
		// 8 and 9 of each level are the harder ones.
		if (FindCount < 7) {
			IndexNinja.ninjaColor=Random.Range(0,6);	//FindCount 试剂颜色或样式，随机生成
			while(IndexNinja.ninjaColor == OtherNinja.ninjaColor){
			IndexNinja.ninjaColor = Random.Range(0,6);	//生成试剂颜色样式跟基础图形一致时再次生成
			}
			IndexNinja.ninjaType = Random.Range(0,5);
		} else {
			IndexNinja.ninjaColor = OtherNinja.ninjaColor;	//当FindCount>=7后生成颜色一致而类型不同的随机显示
			IndexNinja.ninjaType = Random.Range(0,5);
			while(IndexNinja.ninjaType==OtherNinja.ninjaType){
				IndexNinja.ninjaType=Random.Range(0,5);
			}
		}
	
		indexNum=Random.Range (0,NinjaNum);		//生成试剂位置随机0--NinjaNum
		IndexNinja.PositionX = level - 1;
		IndexNinja.PositionY = indexNum;
		
		// The statics are set before Spawn because the new shape reads them in its Start to choose
		// its animation and target slot.
		indexNinja.Spawn(new Vector3(0,0,0));	//生成试剂显示图形
		
		for(int i=0; i<NinjaNum; i++)			//生成基本图形数，level决定生成个数
			if(i==indexNum) continue;
			else{
				OtherNinja.PositionX = level - 1;
				OtherNinja.PositionY = i;			//生成基本图形位置
				otherNinja.Spawn(new Vector3(0,0,0));//生成图形
				// The short wait between spawns gives each new base shape a frame to run Start and
				// read PositionY before the next iteration overwrites it.
				yield return new WaitForSeconds(0.01f);
			}
	}
	
	IEnumerator Attack()			//生成攻击试剂动画
	{
		// indexNum still holds the slot of the round just cleared, because create waits 0.5 s
		// before CreateNinja picks a new one. attackPosition is the level at click time, so the
		// offset comes from the right row even right after a level-up.
		attack.transform.position = position [attackPosition - 1] [indexNum];
		attack.gameObject.SetActive (true);
		attack.Play ("attack");
		yield return new WaitForSeconds(0.2f);
		attack.gameObject.SetActive (false);
	}
	// Update is called once per frame
	void Update () {
		if (Attacked) {
			StartCoroutine("Attack");
			Attacked = false;
		}
	
		if(NextStart){
			StartCoroutine("create");
			OtherNinja.boom=true;
			IndexNinja.boom=true;
			NextStart=false;
		}
	}
///以下为游戏状态	
   void GameStart()
	{
		// A new game restarts at level 1 with no finds and spawns the first round at once, without
		// the delay used between rounds.
		level=1;
		FindCount=0;
		StartCoroutine("CreateNinja");
	}
	void GameOver()
	{
		
	}
	void GameInit()
	{
		
	}
}

/*
 * Turns the click flags raised by the shapes into game rules. Finding the odd shape scores a
 * point, queues the next round and the hit effect, and advances level progress. Clicking any base
 * shape explodes every shape and ends the game.
 */
using UnityEngine;

public class NinjaJuge : MonoBehaviour {
		void IndexNinjaClick()//生成试剂点击
		{
		if (GameControl.isStart&&!GamePause.pause) 
		{
			NinjaControl.FindCount++;
			NinjaControl.NextStart = true;    //生成下关卡
			ScoreManage.PlayerScore++;		  //生成试剂得分+1
			NinjaControl.Attacked = true;	//生成攻击动画
			SoundManage.AttackSound = true;	//播放攻击音效
			NinjaControl.attackPosition = NinjaControl.level;
		
			// Finds 5 and 10 of each level add 4 seconds; 10 is checked before the reset below, so
			// it still earns the bonus.
			if(NinjaControl.FindCount == 5 || NinjaControl.FindCount == 10) {			
					TimerControl.Timer += 4;
					MoveManage.Plus = true;		//生成 时间+4秒  动画
				}
		
			if(NinjaControl.FindCount > 9) {
					NinjaControl.FindCount = 0;
					if(NinjaControl.level<5) {
					    NinjaControl.level ++;		//生成玩家关卡等级+1
				    }
			}		
		}
		
	}
		void OtherNinjaClick()//生成基础图形点击
		{
			if (GameControl.isStart&&!GamePause.pause) 
			{
			NinjaControl.NextStart = false;		
			OtherNinja.boom=true;		
			IndexNinja.boom=true;		
			GameEventManager.TriggerGameOver();		//图形爆炸，游戏结束
		    }
		}
	// Update is called once per frame
	void Update () {
	    if (IndexNinja.NinjaClick) {
				IndexNinja.NinjaClick=false;
				IndexNinjaClick();
			}	
			if (OtherNinja.NinjaClick) {
				OtherNinja.NinjaClick=false;
				OtherNinjaClick();
			}
	}
}

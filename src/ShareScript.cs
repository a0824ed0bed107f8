/*
 * ShareGame picks one of two share messages at random and passes it to ShareController. If
 * GameControl.isOver is set, the message includes ScoreManage.PlayerScore. Otherwise it is a
 * general invitation to play.
 */
using UnityEngine;

public class ShareScript : MonoBehaviour {
    void ShareGame()
    {
		string textTips = null;
		if(GameControl.isOver){
			// The int overload of Random.Range excludes its upper bound, so this yields only 0 or
			// 1.
			int textIndex = Random.Range(0,2);
			if(textIndex == 0){
				textTips = "我刚刚在15秒内击败了"+ScoreManage.PlayerScore+"个盗墓贼 , 你敢不敢也来挑战一下？";
			}
			if(textIndex == 1){
				textTips = "我刚刚在15秒内抓住了"+ScoreManage.PlayerScore+"个盗墓贼 , 你也来试试吧！";
			}
		}
		
		else{
			int textIndex = Random.Range(0,2);
			if(textIndex == 0){
				textTips = "#找出盗墓贼# 我找到了一款好玩的游戏《找出盗墓贼》, 大家也来玩玩吧！";
			}
			if(textIndex == 1){
				textTips = "#找出盗墓贼# 想不想玩更劲爆的游戏 现在就去下载《找出盗墓贼》和我一起体验劲爆游戏！";
			}
		}
	
		ShareController.Instance.ShareSDKShare("找出盗墓贼",textTips,"http://www.baidu.com");
    }
}

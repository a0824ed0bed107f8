/*
 * Slides a door or end-of-game panel into place when it appears, and removes it once the shared
 * recycle flag is raised. Start picks one one-second iTween path from the type field, and Update
 * checks the static flag every frame.
 */
using UnityEngine;

public class CloseDoor : MonoBehaviour {

	/// <summary>
	/// Static, so setting it once affects every CloseDoor; while it stays true, instances created
	/// later also destroy themselves on their first Update.
	/// </summary>
	public static bool recycle;	//回收门

	public Type type; //判断是什么类型的门

	// Use this for initialization
	private void Start () {
		if(type == Type.leftDoor)
		{
			LeftDoorMove();//当将Leftdoor添加到游戏界面时比如drum等情况，将门关上
		}
		if(type == Type.rightDoor)
		{
			RightDoorMove();//当将Rightdoor添加到游戏界面时比如drum等情况，将门关上
		}
		if(type == Type.defeate || type == Type.timeOver)
		{
			Defeate_TimeOverMove();//当将Defeat_TimeOver添加到游戏界面时比如失败和时间到了等情况，将黑色背景关上
		}
	}

	private void LeftDoorMove()//leftdoor关上
	{
		Vector3[] path = new Vector3[2];
		path[0] = new Vector3(-500,0,-1);
		path[1] = new Vector3(-160,0,-1);
		iTween.MoveTo(gameObject,iTween.Hash("path",path,"time",1f));
	}
	
	private void RightDoorMove()//rightdoor关上
	{
		Vector3[] path = new Vector3[2];
		path[0] = new Vector3(500,0,-1);
		path[1] = new Vector3(160,0,-1);
		iTween.MoveTo(gameObject,iTween.Hash("path",path,"time",1f));
	}
	
	private void Defeate_TimeOverMove()//Defeate_TimeOver关上
	{
		Vector3[] path = new Vector3[2];
		path[0] = new Vector3(0,900,-2);
		path[1] = new Vector3(0,0,-2);
		iTween.MoveTo(gameObject,iTween.Hash("path",path,"time",1f));
	}

	// Update is called once per frame
	void Update () {
		if(recycle)//当结束时将recycle设为true，销毁所有的门、背景
		{
			Destroy(gameObject);
		}
	}
}

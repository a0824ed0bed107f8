/*
 * Animates a pointing hand through the guided steps of the tutorial with iTween paths and
 * coroutines. Update starts HandMove0 when startMove is raised, Instruction1Click starts HandMove1
 * and enables the ninja tap, and GuideControl.click starts HandMove2. Each step shows its
 * instruction panel on the way and ends with the Click pulse, and each path begins where the
 * previous one ended.
 */
using UnityEngine;
using System.Collections;


public class HandControl : MonoBehaviour {

	public GameObject instruction1;
	public GameObject instruction2;
	public GameObject instruction3;
	public Transform time;
	public Transform start;

	public static bool startMove ; //控制手指从屏幕右下角移到屏幕左下角

	/// <summary>
	/// Set only by Instruction1Click, then read and cleared by GuideControl.NinjaClick, so the
	/// ninja answers one tap per guide run.
	/// </summary>
	public static bool  CanBeClick; //当手指到达忍者位置时忍者会被点击，产生点击事件，并判断手指是否为可见，不可见返回false，则执行if语句

	// Use this for initialization
	private void Awake () {

		iTween.ScaleTo(gameObject,iTween.Hash("scale", new Vector3(1,1,1),"time",0f));//将手指大小设为原始大小。
	}


	//游戏开始将手指按路线从右下角移到屏幕左下角(第1段引导)
	private IEnumerator HandMove0()
	{

		yield return new WaitForSeconds(0.5f);

		Vector3[] path = new Vector3[2];
		path[0] = new Vector3(-300,-300,-5);
		// The hand stops 40 units right of and 70 units below the time object; the next leg begins
		// at this same point.
		path[1] = new Vector3(time.position.x + 40 ,time.position.y - 70,-5);
		iTween.MoveTo(gameObject,iTween.Hash("path",path,"time",3f));

		// After 2.3 seconds of the 3-second move, the instruction appears and a second path starts
		// from the first path's end point.
		yield return new WaitForSeconds(2.3f);
		instruction1.SetActive(true); //显示说明界面			
		//指定手指按路线从屏幕左下角移到教程界面的忍者位置(第2段引导)
		Vector3[] path2 = new Vector3[2];
		path2[0] = new Vector3(time.position.x + 40 ,time.position.y - 70,-5);
		path2[1] = new Vector3(instruction1.transform.position.x + 40 ,instruction1.transform.position.y - 70,-5);
		iTween.MoveTo(gameObject,iTween.Hash("path",path2,"time",1.5f));

		yield return new WaitForSeconds(1f);	

		StartCoroutine("Click");
	}

	
	private IEnumerator HandMove1()//将手指从右下角忍者移到教程界面的所有忍者中间(第3段引导)
	{
		yield return new WaitForSeconds(0.2f);	

		Vector3[] path = new Vector3[2];
		path[0] = new Vector3(instruction1.transform.position.x + 40,instruction1.transform.position.y - 70 ,-5);
		// HandMove2 begins at this same point (45, -40, -5), so changing it means changing both.
		path[1] = new Vector3(45, -40, -5);
		iTween.MoveTo(gameObject,iTween.Hash("path",path,"time",3f));

		yield return new WaitForSeconds(0.5f);
		instruction2.SetActive(true);//显示说明界面		
		
		yield return new WaitForSeconds(1.8f);
		StartCoroutine("Click");
	}

	
	private IEnumerator HandMove2()//手指接触到屏幕从教程界面的所有忍者中间移动到start开始按钮位置(第4段引导)
	{
		yield return new WaitForSeconds(0.2f);
		
		Vector3[] path = new Vector3[2];
		path[0] = new Vector3(45, -40, -5);
		path[1] = new Vector3(start.position.x + 40,start.position.y - 50,-5);
		iTween.MoveTo(gameObject,iTween.Hash("path",path,"time",3f));

		yield return new WaitForSeconds(0.5f);
		instruction3.SetActive(true);//显示说明界面		

		yield return new WaitForSeconds(1.5f);

		StartCoroutine("Click");
	}

	private IEnumerator Click() // 鼠标抓拍过程
	{
		yield return new WaitForSeconds(0.2f);//让鼠标停留在点击位置0.2秒，保证游戏中不会因为太快而没有响应该点击事件。
		// Three presses down to 0.9 scale and back, 0.2 seconds each way, after a 0.2 second
		// pause, so the whole coroutine lasts 1.4 seconds.
		iTween.ScaleTo(gameObject,iTween.Hash("scale", new Vector3(0.9f,0.9f,0.9f),"time",0.2f));
		yield return new WaitForSeconds(0.2f);
		iTween.ScaleTo(gameObject,iTween.Hash("scale", new Vector3(1f,1f,1f),"time",0.2f));
		yield return new WaitForSeconds(0.2f);
		iTween.ScaleTo(gameObject,iTween.Hash("scale", new Vector3(0.9f,0.9f,0.9f),"time",0.2f));
		yield return new WaitForSeconds(0.2f);
		iTween.ScaleTo(gameObject,iTween.Hash("scale", new Vector3(1f,1f,1f),"time",0.2f));
		yield return new WaitForSeconds(0.2f);
		iTween.ScaleTo(gameObject,iTween.Hash("scale", new Vector3(0.9f,0.9f,0.9f),"time",0.2f));
		yield return new WaitForSeconds(0.2f);
		iTween.ScaleTo(gameObject,iTween.Hash("scale", new Vector3(1f,1f,1f),"time",0.2f));
		yield return new WaitForSeconds(0.2f);	

	}

	private void Instruction1Click()
	{
		instruction1.SetActive(false);//点击了第一个说明界面的按钮，使该界面消失
		StartCoroutine("HandMove1");	//进入到教程界面的第3段指导		
		CanBeClick = true;
	}

	void Update()
	{
		if(GuideControl.click)//当手指点击到左下角的忍者时，触发此操作
		{
			instruction2.SetActive(false);//第二个教程界面消失
			StartCoroutine("HandMove2");	//进入教程界面第4段指导
			// Consumed here so HandMove2 starts only once per tap.
			GuideControl.click = false;
		}

		if(startMove)
		{
			// Puts the hand on the first point of HandMove0's path before starting it, so the move
			// does not jump.
			transform.position = new Vector3(-300,-300,-5);
			startMove = false;
			StartCoroutine("HandMove0");//开始将手指按路线从右下角移到屏幕左下角
		}
	}
}

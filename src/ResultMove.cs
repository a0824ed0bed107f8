/*
 * Slides the result panel down into view or back up. Each move is triggered once by a static flag
 * that Update consumes.
 */
using UnityEngine;
using System.Collections;

public class ResultMove : MonoBehaviour {
	public static bool ShowResult;
	public static bool BackResult;
	//结果界面下降动画效果
		void ResultShow()
	{
		// Drops from y 1200 to 0 at z -2.5 over one second.
		Vector3[] path={
			new Vector3(0f,1200f,-2.5f),
			new Vector3(0f,0f,-2.5f)
		};
	  iTween.MoveTo(gameObject,iTween.Hash("path",path,"time",1));
	}
	//返回主界面时界面上升动画效果
	IEnumerator ResultBack()
	{
		// CloseDoor.recycle is held true for 0.1 s while the panel starts rising.
		CloseDoor.recycle=true;
		Vector3[] path={
			new Vector3(0f,0f,-2.5f),
			new Vector3(0f,1200f,-2.5f)
		};
	  iTween.MoveTo(gameObject,iTween.Hash("path",path,"time",1));
		yield return new WaitForSeconds (0.1f);
		CloseDoor.recycle=false;
	}
	// Update is called once per frame
	void Update () {
		if (ShowResult) {
			ShowResult=false;
			ResultShow();
		}
		if (BackResult) {
			BackResult=false;
			StartCoroutine("ResultBack");
		}
	}
}

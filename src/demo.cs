/*
 * Debug buttons: Start initialises Umeng, and OnGUI draws stacked Share and Feedback buttons, each
 * 100 by 50 pixels.
 */
using UnityEngine;

public class demo : MonoBehaviour {
	void Start(){
		UmengController.Instance.InitUmeng();
	}
	void OnGUI() {
	    if (GUI.Button(new Rect(0,0,100,50), "Share")) {//按钮
	    	ShareController.Instance.ShareSDKShare("XXX", "XXXX", "http://www.baidu.com");		
	    }
		if (GUI.Button(new Rect(0,50,100,50), "Feedback")) {//按钮
			UmengController.Instance.UmengFeedBack();		
	    }


	}
}

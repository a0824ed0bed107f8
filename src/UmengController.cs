/*
 * Keeps a single persistent UmengController and wraps Umeng analytics start-up and an Android
 * feedback call. Instance finds or creates the component, and Awake keeps the first copy across
 * scene loads and destroys later ones.
 */
using UnityEngine;

public class UmengController : MonoBehaviour {
	private string appkey = "YOUR_UMENG_APP_KEY";
	private string channel;


	private static UmengController instance;
	
	public static UmengController Instance
	{
		get
		{
			if( instance == null )
			{
				instance = FindObjectOfType( typeof(UmengController)) as UmengController;
				//如果场景中没有UmengController，则创建一个
				if( instance == null ){ 
					instance = new GameObject("UmengController").AddComponent<UmengController>();
				}
				
			}
			return instance;
			
		}
	}
	
	void Awake()
	{
		Debug.Log("awake+++++++UmengController");

		if( instance == null )
		{
			instance = this;
			//该物体永久保留，不需要随场景切换而销毁
			DontDestroyOnLoad(gameObject);
		}
		else if( instance != this )
		{
			Destroy(gameObject);
			return;
		}
	}

	//当更换了渠道等问题时必须要把程序重新初始化。
	public void InitUmeng()
	{
		channel  = "suishenwan";
		Umeng.Analytics.StartWithAppKeyAndChannelId(appkey, channel);
		
		Umeng.GA.StartLevel("Game");
	}

	//添加意见反馈功能
	public void UmengFeedBack()
	{
		// Fetches the current Android activity through UnityPlayer and calls its ShowFeedback
		// method, so this works only on Android builds whose activity defines that method.
		AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
		AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject>("currentActivity");
		jo.Call("ShowFeedback");
	}

	// Update is called once per frame
	void Update () {

	}
}

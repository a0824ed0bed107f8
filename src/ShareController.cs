/*
 * Passes a title, text and link to the Android activity's ShareSDKShare method through Unity's
 * Java bridge. Instance finds an active controller or creates one, which is not kept across scene
 * loads.
 */
using UnityEngine;

public class ShareController : MonoBehaviour {

	private static ShareController instance;

	public static ShareController Instance
	{
		get
		{
			if( instance == null )
			{
				instance = FindObjectOfType( typeof(ShareController)) as ShareController;
				if( instance == null ){ 
					instance = new GameObject("ShareController").AddComponent<ShareController>();
				}
			}
			return instance;
		}
	}

	//把标题、内容和链接交给Android的分享
	public void ShareSDKShare(string title, string text, string url)
	{
		AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
		AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject>("currentActivity");
		jo.Call("ShareSDKShare", title, text, url);
	}
}

/*
 * Broadcasts three scene-switch messages, one, two and five seconds after start.
 */
using UnityEngine;
using System.Collections;

public class MessageSender : MonoBehaviour {
	
	void Start () 
	{
		StartCoroutine("sender");
	}
	
	IEnumerator sender() 
	{
		yield return new WaitForSeconds(1);
		Messenger.Broadcast<string>("switchScene" , "Scene02");

		yield return new WaitForSeconds(1);
		Messenger.Broadcast<string , float>("switchSceneDelay" , "Scene03" , 2f);

		yield return new WaitForSeconds(3);
		// A negative delay makes SceneManage show Scene04 first and hide the old scene two seconds
		// later.
		Messenger.Broadcast<string , float>("switchSceneDelay" , "Scene04" , -2f);
	}
}

/*
 * Plays a short grow-then-shrink pop on the object and then destroys it.
 */
using UnityEngine;
using System.Collections;
	
	public class Pluse3 : MonoBehaviour
	{
		// Use this for initialization
		void Start ()
		{
			StartCoroutine("Change");
		}
///<summary>
//时间+4秒后执行的动画效果
///</summary>
		IEnumerator Change()
		{
			iTween.ScaleTo(gameObject,iTween.Hash("scale",new Vector3 (1,1,1),"time",1f));
			yield return new WaitForSeconds(0.5f);
			// The shrink starts halfway through the grow, and the object is destroyed after
			// another 0.5 s, before either 1 s tween ends.
			iTween.ScaleTo(gameObject,iTween.Hash("scale",new Vector3 (0.1f,0.1f,0.1f),"time",1f));
			yield return new WaitForSeconds(0.5f);
			Destroy (gameObject);
		}
	}

/*
 * Makes the title and badge pulse while the title screen is shown. GameInit shows both, resets
 * their scale and starts Move. GameStart stops Move and hides them.
 */
using UnityEngine;
using System.Collections;

public class TitleMove : MonoBehaviour {

	public tk2dSprite title;
	public tk2dSprite badge;
	
	void OnEnable(){
		GameEventManager.GameInit+=GameInit;
		GameEventManager.GameStart+=GameStart;
	}
	
	/// <summary>
	/// Each loop shrinks the scale by 0.02 five times, every 0.03 s, from 1.0 to 0.9, then grows it
	/// back to 1.0.
	/// </summary>
	IEnumerator Move () {
		while(true){
			for(int i=0;i < 5;i++){
				title.transform.localScale -= new Vector3(0.02f,0.02f,0);
				badge.transform.localScale -= new Vector3(0.02f,0.02f,0);
				yield return new WaitForSeconds(0.03f);
			}
			for(int i=0;i < 5;i++){
				title.transform.localScale += new Vector3(0.02f,0.02f,0);
				badge.transform.localScale += new Vector3(0.02f,0.02f,0);
				yield return new WaitForSeconds(0.03f);
			}
		}
	}
	void GameStart(){
		StopCoroutine("Move");
		title.gameObject.SetActive(false);
		badge.gameObject.SetActive(false);
	}
	void GameInit(){
		title.gameObject.SetActive(true);
		badge.gameObject.SetActive(true);
		// The scale is reset because stopping Move partway through leaves the scale anywhere
		// between 0.9 and 1.0.
		title.transform.localScale = new Vector3(1,1,1);
		badge.transform.localScale = new Vector3(1,1,1);
		StartCoroutine("Move");
	}
}

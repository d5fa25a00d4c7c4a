/*
 * Runs a timed alpha sequence once on start: it can hide the target at once, waits, fades up to
 * alphaTarget, waits again, then fades to zero. With DoOnChildSprites each step applies to every
 * Transform found by GetComponentsInChildren, which includes this object itself.
 */
using UnityEngine;
using System.Collections;

public class QT_NGUISpriteFadeIn : MonoBehaviour {

	private float tweenalphatarget;
	public float fadeInWaitTime=1.5f;
	public float fadeOutWaitTime=3f;
	public float fadeOutTime=4f;
	public float fadeInTime=1.5f;
	public float alphaTarget=255f;
	public bool DoOnChildSprites;
	
	private Component[] sprites;	
	
	private bool isDone;

	void Start () {
		if (alphaTarget > 255f) {
			alphaTarget=255f;		
		}else if(alphaTarget<0){
			alphaTarget=0f;
		}

		// Converts the clamped 0–255 value to a 0–1 fraction; for example, 127.5 becomes 0.5.
		tweenalphatarget=alphaTarget/255f;
	
		// isDone keeps the sequence from starting twice should Start run again.
		if(!isDone){
		if(DoOnChildSprites==true){
			sprites = gameObject.GetComponentsInChildren(typeof(Transform));
		}

	
		StartCoroutine(DoFade());
		isDone=true;
		}
	}

	void Update () {
		
	}
	
	IEnumerator DoFade () {	

		if(DoOnChildSprites==true){

			// A zero-length tween sets alpha to 0 straight away; with no wait, this step is
			// skipped and the fade-in starts from the current alpha.
			if(fadeInWaitTime>0){ //hide list
				foreach (Transform sprite in sprites) {
					TweenAlpha.Begin(sprite.gameObject, 0, 0);
				}
			}

			yield return new WaitForSeconds(fadeInWaitTime);

			foreach (Transform sprite in sprites) {//Fadein List
				TweenAlpha.Begin(sprite.gameObject, fadeInTime, tweenalphatarget);
			}

			yield return new WaitForSeconds(fadeOutWaitTime);//Wait for  outTime

			// With fadeOutTime of 0 or less, the objects stay at the target alpha.
			if(fadeOutTime>0){
				foreach (Transform sprite in sprites) {//Fadeout List
					TweenAlpha.Begin(sprite.gameObject, fadeOutTime, 0);	
				}
			}

		}
		else	{// do for single object

			if(fadeInWaitTime>0){ //hide object
					TweenAlpha.Begin(gameObject, 0, 0);
				}
			
			yield return new WaitForSeconds(fadeInWaitTime);
			
				TweenAlpha.Begin(gameObject, fadeInTime, tweenalphatarget);
						
			yield return new WaitForSeconds(fadeOutWaitTime);//Wait for  outTime
			
			if(fadeOutTime>0){
					TweenAlpha.Begin(gameObject, fadeOutTime, 0);	
				
			}



		}
		}
}

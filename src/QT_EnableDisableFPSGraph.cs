/*
 * On click, flips the enabled state of the FPSGraphC components fetched at Start from two
 * GameObjects; each flips on its own, so they can disagree.
 */
using UnityEngine;

public class QT_EnableDisableFPSGraph : MonoBehaviour {
	
	public GameObject camera;
	public GameObject camera2;
	
	private FPSGraphC fpsgraphc;
	private FPSGraphC fpsgraphc2;
	
	void Start () {
		
		fpsgraphc = (FPSGraphC) camera.GetComponent(typeof(FPSGraphC));
		fpsgraphc2 = (FPSGraphC) camera2.GetComponent(typeof(FPSGraphC));
		
	}
	
	void OnClick() {
		
		fpsgraphc.enabled = !fpsgraphc.enabled;
		fpsgraphc2.enabled = !fpsgraphc2.enabled;
	}
}

/*
 * Locks the cursor at Start; pressing M then toggles between a locked cursor with both MouseLook
 * components on and a free one with both off.
 */
using UnityEngine;

public class QT_EnableDisableMouseCursor : MonoBehaviour {

	public Camera CameraWithMouseLook;
	public GameObject GOWithML;
	
	private MouseLook ml;
	private MouseLook mlGO;
	
	// Use this for initialization
	void Start () {
		ml = (MouseLook)CameraWithMouseLook.GetComponent("MouseLook");
		mlGO = (MouseLook)GOWithML.GetComponent("MouseLook");
		Screen.lockCursor = true;
	}
	
	// Update is called once per frame
	void Update () {
		
		// The current lockCursor value picks the branch, so each press flips once.
		if(Input.GetKeyDown("m") && Screen.lockCursor){
			Screen.lockCursor = false;
			ml.enabled = false;
		    mlGO.enabled = false;
		}else if(Input.GetKeyDown("m") && !Screen.lockCursor){
			Screen.lockCursor = true;
			ml.enabled = true;
			mlGO.enabled = true;
		}
				
	}
}

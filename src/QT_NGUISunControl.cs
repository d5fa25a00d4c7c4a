/*
 * Maps slider values from 0–1 onto the sun's rotation: azimuth sets the Y angle and inclination
 * sets the X angle.
 */
using UnityEngine;

public class QT_NGUISunControl : MonoBehaviour {
	
	// Use this for initialization
	void Start () {
	}
	

	public void OnAzimuthChange(float value){


		// For example, 0.25 gives a yaw of 90 degrees.
		transform.eulerAngles=new Vector3(transform.eulerAngles.x,value*360f,transform.eulerAngles.z);

	}
	
	public void OnInclinationChange(float value){

		transform.eulerAngles=new Vector3(value*90f,transform.eulerAngles.y,transform.eulerAngles.z);
		
	}

}

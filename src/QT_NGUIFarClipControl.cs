using UnityEngine;

public class QT_NGUIFarClipControl : MonoBehaviour {

	private float min=50;
	private float max=1000;
	
	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
	}

	/// <summary>
	/// The slider value is scaled by max, so 0.5 gives a far clip of 500 and the floor is 50.
	/// </summary>
	void OnSliderChange(float slidervalue){
		
	float clip = slidervalue*max;

		if(clip<min)
		clip = min;
	
		camera.farClipPlane = clip;
		// The fog ends at 75% and starts at 5% of the far clip, so a clip of 1000 gives fog from
		// 50 to 750.
		RenderSettings.fogEndDistance = (float)(camera.farClipPlane * 0.75);
		RenderSettings.fogStartDistance = (float)(camera.farClipPlane * 0.05);
	

	}

}

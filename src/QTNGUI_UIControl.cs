using UnityEngine;

public class QTNGUI_UIControl : MonoBehaviour {

	public Camera FPSCam;
	public GameObject HeliCam;
	private bool isFPS = true;
	// Use this for initialization
	void Start () {
		HeliCam.gameObject.SetActive(false);
		
		FPSCam.gameObject.SetActive(true);
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	/// <summary>
	/// NGUI click handler that swaps the cameras so exactly one is active; Start begins on FPSCam.
	/// </summary>
	void OnClick(){
		if(isFPS == true)//isFPS is true
		{
			isFPS = false;
			HeliCam.gameObject.SetActive(true);
			
			FPSCam.gameObject.SetActive(false);
		}
		else{
			isFPS = true;
			HeliCam.gameObject.SetActive(false);
		
			FPSCam.gameObject.SetActive(true);
		}

		
	}
}

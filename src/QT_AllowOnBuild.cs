/*
 * Deactivates its own GameObject at Start when a set flag applies: DisableIfSlow does so
 * unconditionally, while each platform flag acts only when the app runs on its matching player or
 * editor.
 */
using UnityEngine;

public class QT_AllowOnBuild : MonoBehaviour {

	public bool DisableIfSlow = false;
	public bool DisableOnWindows = false;
	public bool DisableOnMac = false;
	public bool DisableOnIphone = false;
	public bool DisableOnAndroid = false;
	
	void Start () {
		if (DisableIfSlow)
			gameObject.SetActive(false);
		
		if (DisableOnWindows) {
			if(Application.platform == RuntimePlatform.WindowsPlayer || Application.platform == RuntimePlatform.WindowsEditor)
				gameObject.SetActive(false);
		}
	
		if (DisableOnMac) {
			if(Application.platform == RuntimePlatform.OSXPlayer || Application.platform == RuntimePlatform.OSXEditor)
				gameObject.SetActive(false);
		}
		
		// Only the iPhone player matches here; unlike the Windows and Mac checks, no editor
		// platform is included.
		if (DisableOnIphone){
			if(Application.platform == RuntimePlatform.IPhonePlayer)
				gameObject.SetActive(false);
		}

		if (DisableOnAndroid){
			if(Application.platform == RuntimePlatform.Android)
				gameObject.SetActive(false);
		}

	}
}

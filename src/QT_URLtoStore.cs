using UnityEngine;

public class QT_URLtoStore : MonoBehaviour {
	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
	}
	
	void OnClick() {
		
		// Opens the store page on a click.
		Application.OpenURL("https://www.assetstore.unity3d.com/#/content/8081");
		
	}
	
}

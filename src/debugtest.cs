using UnityEngine;

public class debugtest : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {

		// Logs every frame and needs a camera tagged MainCamera.
		Debug.Log(Camera.main.name);
	}
}

using UnityEngine;

public class QT_QMRotator : MonoBehaviour {
	
	public float rate = 1f;
	
	// Use this for initialization
	void Start () {	
	}
	
	// Update is called once per frame
	void Update () {
		// The 0.005 factor scales the rate down, about the world Y axis.
		transform.RotateAround(new Vector3 (0.0f, 1f, 0.0f), rate * 0.005f * Time.deltaTime);
	}
	
}

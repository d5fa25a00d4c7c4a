using UnityEngine;

public class QT_NGUICameraOffset : MonoBehaviour {
	
	private Vector3 origin;
	public float offset = 50;

	// Use this for initialization
	void Start () {
		origin = transform.position;
		Debug.Log(origin);
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	/// <summary>
	/// NGUI slider callback; the value is scaled by offset, so 0.5 gives 25.
	/// </summary>
	void OnSliderChange(float offsetval){
		float change = offsetval  * offset;
		transform.position = origin + Vector3.right * change;
	}
}

/*
 * Each frame, turns this object to face the GameObject in t.
 */
using UnityEngine;

public class QT_CameraLookat : MonoBehaviour {
	
	public GameObject t;

    void Start () {
       
    }
   
    void Update () {
    transform.LookAt(t.transform);
    }
}

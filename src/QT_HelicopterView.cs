/*
 * Rotates the object about the Y axis each frame by rate*0.005*deltaTime.
 */
using UnityEngine;

public class QT_HelicopterView : MonoBehaviour {

    public float rate = 30;
    void Start () {
   
    }
   
   void Update ()
  {
    transform.RotateAround(new Vector3(0,1,0), rate*0.005f*Time.deltaTime);
   }
}

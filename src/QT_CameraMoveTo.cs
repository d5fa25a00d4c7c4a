using UnityEngine;

public class QT_CameraMoveTo : MonoBehaviour {
     private Vector3 starting;
     public float distance;
     public float time;
     public GameObject lookat;
     public float ydistance;
     public bool UseCameraB;// control false and ture on time remove begin or back
     // Use this for initialization
     void Start () {
         starting=transform.position;
     }
    
     // Update is called once per frame
     void Update () {
         transform.LookAt(lookat.transform.position);
         if(UseCameraB==false)
         {
             // time is a step per frame, not seconds, so speed depends on frame rate.
             transform.Translate(Vector3.right*time, Space.World);
             // distance is an absolute world x, or z in B mode; reaching it snaps back to the
             // start.
             if(transform.position.x>=distance)
             {
                 transform.position=starting;
             }
         }
         else
         {
             // Mode B climbs ydistance*time and moves time along z each frame.
             transform.Translate(0,ydistance*time,time, Space.World);
             if(transform.position.z>=distance)
             {
                 transform.position=starting;
             }
         }
     }
 }

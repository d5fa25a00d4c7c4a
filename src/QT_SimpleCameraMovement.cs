using UnityEngine;
 
public class QT_SimpleCameraMovement : MonoBehaviour 
{
	public Vector3 Direction;
	public float speed;
	public float XDistance;
	private Vector3 source ;
 
	public GameObject Target;
 
	// Use this for initialization
	void Start ()
	{ 
		source = transform.position;
	}
 
	// Update is called once per frame
	void Update () 
	{
		if(Target)
			transform.LookAt(Target.transform.position); //look at a gameobject
 
		// Moves in world space at speed units per second along Direction.
		transform.Translate(Direction.x*(speed*Time.deltaTime),Direction.y*(speed*Time.deltaTime),Direction.z*(speed*Time.deltaTime),Space.World);// move the camera
	
	// Once x passes the start by XDistance the camera snaps back, so the path loops; only x is
	// checked.
	if(transform.position.x>=(source.x+XDistance))
		transform.position=source;

	}
}

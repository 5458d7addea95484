using UnityEngine;

public class CameraRotation : MonoBehaviour
{

	/* Force the camera to look at target */
	public GameObject target;
	private Vector3 point;
	private float speedMod = 2.0f;//camera rotation speed

	void Start ()
	{
		// The target position is captured once, so later target movement is not followed.
		point = target.transform.position;//get target's coordinates
	
		transform.LookAt (point);//makes the camera look to it
	}

	void Update ()
	{
	
		// 20 × speedMod 2 gives 40 degrees per second around world up.
		transform.RotateAround (point, Vector3.up, 20 * Time.deltaTime * speedMod);
		//rotate the camera around the target's vertical axis
	}
}

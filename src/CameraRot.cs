/*
 * While ThidPersonExampleController.ControlIsMoving is false, holding the left mouse button turns
 * off AutoCamScript and orbits the camera around the target; otherwise AutoCamScript is switched
 * back on.
 */
using UnityEngine;

public class CameraRot : MonoBehaviour {
	
	public Transform target;
    public MonoBehaviour AutoCamScript;
	private float speed = 5.0f;
	
	void Update () {
		

        if (ThidPersonExampleController.ControlIsMoving == false)
        {
            if (Input.GetMouseButton(0))
            {
                AutoCamScript.enabled = false;
                transform.LookAt(target);
                if (Input.GetAxis("Mouse X") > 0 || Input.GetAxis("Mouse X") < 0)
                {
                    // Speed scales the axis value, so a Mouse X of 0.4 turns the camera 2 degrees
                    // this frame.
                    transform.RotateAround(target.position, Vector3.up, Input.GetAxis("Mouse X") * speed);
                }
            }
        }
        else
        {
            AutoCamScript.enabled = true;
        }
	}
}

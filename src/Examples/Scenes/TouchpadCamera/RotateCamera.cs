/*
 * Turns OriginTransform about its local up axis by horizontal input times RotationSpeed degrees
 * per second.
 */
using UnityEngine;

namespace Examples.Scenes.TouchpadCamera
{
	public class RotateCamera : MonoBehaviour 
	{
		public Transform OriginTransform;
		public float RotationSpeed = 15.0f;
		
		public void Update() 
		{
			float rotate = CnControls.CnInputManager.GetAxis ("Horizontal");
			OriginTransform.Rotate(Vector3.up, rotate * Time.deltaTime * RotationSpeed);
		}
	}
}

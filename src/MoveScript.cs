/*
 * Each frame sets velocity to speed times direction per axis, (-10, 0) by default, unless the body
 * is kinematic.
 */
using UnityEngine;

public class MoveScript : MonoBehaviour {
	
	Vector2 movement; 
	public Vector2 speed= new Vector2(10,10); 
	public Vector2 direction = new Vector2(-1,0);

	
	// Update is called once per frame 
	void Update () {
		 movement= new Vector2(speed.x*direction.x, speed.y*direction.y);
		if(!rigidbody.isKinematic)
		{
		rigidbody.velocity=movement;  
					}
	}
}

/*
 * Plays a jump when Space is released or JumpScript's button flag is set, then times it with
 * Invoke: Up lasts 0.5 s, then Down, then the object snaps back to its Awake height and the static
 * flags clear.
 */
using UnityEngine;

public class JumpingScript : MonoBehaviour 
{

	public	Transform GoatAnimationGameObject;
	public Transform GoatAnimation;
	
	private bool Up;
	private bool Down;
	
	private Vector3 Temp;

	public static bool jump;
	private float yPos;
	
	private Vector3 TempAnimation;

	public static bool JumpAnimationIsPlaying = false;

	void Awake () 
	{
		JumpAnimationIsPlaying = false;

		jump = false;
		// Resting height that every jump returns the object to.
		yPos = transform.position.y;
		Up = false;
		Down = false;
	}
	
	
	// Update is called once per frame
	void Update () 
	{
		if(Input.GetKeyUp(KeyCode.Space)||JumpScript.JumpButtonIsPressed == true)
		{
			GoatAnimationGameObject.animation.CrossFade("GoatJumpAnimation");
			// A new jump drops what the last one still has queued, so none of it cuts this one short.
			CancelInvoke();
			Down = false;
			JumpAnimationIsPlaying = true;
			// Clears JumpAnimationIsPlaying 0.62 s after the jump, apart from the Up/Down timing.
			Invoke("PlayOtherAnimation", 0.62f);

			jump = true;
			Up = true;
			Invoke("FalseUp",0.5f);
			JumpScript.JumpButtonIsPressed = false;
		}	
		
		if(Up == true)
		{
			print ("INS");
		}
		
		if(Down == true)
		{
			// Runs every frame while Down holds, so several resets queue up. The first one, 0.3 s
			// later, clears Down and stops more from being added.
			Invoke("FalseUpAndDown",0.3f);
		}
	}
	
	void FalseUp()
	{
		Up = false;
		Down = true;
	}	
	
	void FalseUpAndDown()
	{
		Temp.y = yPos;
		Vector3 v3Pos = gameObject.transform.position;
		v3Pos.y = yPos;
		gameObject.transform.position = v3Pos;
		
		Up = false;
		Down = false;
		jump = false;
	}

	void PlayOtherAnimation()
	{
		JumpAnimationIsPlaying = false;
	}
}

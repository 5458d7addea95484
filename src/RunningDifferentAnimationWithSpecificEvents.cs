/*
 * Each frame plays the Animation clip last picked by Q, W, E or R, starting with the running clip.
 */
using UnityEngine;

public class RunningDifferentAnimationWithSpecificEvents : MonoBehaviour {

	Animation animation;
	string anim="RunningAnimation";
	
	// Use this for initialization
	void Start () {
		animation = GetComponent<Animation> ();
	}
	

	// Update is called once per frame
	void Update () {

		if (Input.GetKeyDown (KeyCode.Q)) {

			anim="idle";
		}
				
		// Q is checked apart from the others, so a W, E or R press in the same frame overrides it.
		if (Input.GetKeyDown (KeyCode.W)) {
						
			anim = "WalkAnimation";
						
						
		} else if (Input.GetKeyDown (KeyCode.E)) {
						
			anim = "RunningAnimation";
						
						
		} else if (Input.GetKeyDown (KeyCode.R)) {
						
			anim = "HittingByGoatAnimatino1";
						
						
		}
		animation.Play (anim);
				}

}

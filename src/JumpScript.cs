/*
 * Treats this object's GUITexture as a touch jump button. Each touch that begins inside it sets
 * static JumpButtonIsPressed, cross-fades the goat to GoatJumpAnimation and schedules
 * PlayOtherAnimation 0.62 seconds later.
 */
using UnityEngine;

public class JumpScript : MonoBehaviour
{
    public static bool JumpButtonIsPressed = false;
    public Transform GoatAnimationGameObject;
	// Use this for initialization
	void Start ()
	{
        // Reset because the static keeps its value across scene loads.
        JumpButtonIsPressed = false;
	}
	
	// Update is called once per frame
	void Update ()
	{
        foreach (Touch touch in Input.touches)
        {
            if (guiTexture.HitTest(touch.position))
            {
                if (touch.phase == TouchPhase.Began)
                {
                    JumpButtonIsPressed = true;
                    print("ES");
                    GoatAnimationGameObject.animation.CrossFade("GoatJumpAnimation");
                    Invoke("PlayOtherAnimation", 0.62f);

                }
            }
        }
	}

    void PlayOtherAnimation()
    {
    }
}

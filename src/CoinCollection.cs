/*
 * When a collider on layer 10 or tagged Player enters this trigger, the object scores once. It
 * picks effects, sound, push and points from its own tag and adds them to a static total capped at
 * 500.
 */
using UnityEngine;

public class CoinCollection : MonoBehaviour
{

    /// <summary>
    /// Cleared after the first scoring hit, so later entries do nothing for this object.
    /// </summary>
    public bool Once = true;
    /// <summary>
    /// Static, so one total is shared by every coin and keeps its value across scene loads.
    /// </summary>
    public static int HowMuchScore = 0;
	void OnTriggerEnter (Collider col)
	{
        if (col.gameObject.layer == 10 || col.gameObject.tag == "Player")
        {
            if (Once)
            {
                if (gameObject.tag == "WaterCoins")
                {
                    rigidbody.AddTorque(transform.position * 2);
                    rigidbody.AddForce(transform.position * 2);
                    ParticleScript.Instance.WaterSprayEffect(transform.position);
                    SoundEffectsHelper.Instance.MetalCollisionSoundEffect();
                    HowMuchScore = HowMuchScore + 10;
                   

                }
                else if (gameObject.tag == "WoodCoins")
                {
                    SoundEffectsHelper.Instance.WoodCollisionSoundEffect();
                    ParticleScript.Instance.WoodBlastEffect(transform.position);
                    // Destroy takes effect at the end of the frame, so the score line after it
                    // still runs.
                    Destroy(gameObject);
                    HowMuchScore = HowMuchScore + 15;
                }
                else if (gameObject.tag == "BlastHealthReduce")
                {
					ParticleScript.Instance.BlastEffect(transform.position);
					SoundEffectsHelper.Instance.explosionSoundEffect();
					Destroy(gameObject);
                }
                else
                {
                    // The test is on the entering collider's name: when it is Hydrant, this object
                    // stays in the scene.
                    if (col.gameObject.name != "Hydrant") {
                        Destroy (gameObject, 2f);
                    }
                    SoundEffectsHelper.Instance.MetalCollisionSoundEffect();
                    rigidbody.AddTorque(transform.position * 2);
                    rigidbody.AddForce(transform.position * 2);
                    ParticleScript.Instance.CollisionWithMetalEffect(transform.position);
                    HowMuchScore = HowMuchScore + 13;
                }

                // The cap applies after adding: 495 plus 13 gives 508, which is cut back to 500.
                if (HowMuchScore > 500)
                {
                    HowMuchScore = 500;
                }

                print("COIN++");
                Once = false;

            }
        }
	}
}

/*
 * Moves one of four assigned particle systems to a world point and plays it there; the public
 * effect methods differ only in which system they pass to PlayEffect.
 */
using UnityEngine;

/// <summary>
/// Plays the hit effects: each effect is moved to the hit position and played.
/// </summary>
public class ParticleScript : MonoBehaviour
{
	public static ParticleScript Instance;
	public ParticleSystem WaterSpray;
	public ParticleSystem WoodBlast;
	public ParticleSystem Blast;
	public ParticleSystem CollisionWithMetal;

	void Awake ()
	{
		// Each Awake overwrites the static, so when several of these wake, Instance reaches the
		// last one to wake.
		Instance = this;
	}

	public void WaterSprayEffect (Vector3 position)
	{
		PlayEffect (WaterSpray, position);
	}

	public void WoodBlastEffect (Vector3 position)
	{
		PlayEffect (WoodBlast, position);
	}

	public void BlastEffect (Vector3 position)
	{
		PlayEffect (Blast, position);
	}

	public void CollisionWithMetalEffect (Vector3 position)
	{
		PlayEffect (CollisionWithMetal, position);
	}

	void PlayEffect (ParticleSystem effect, Vector3 position)
	{
		effect.transform.position = position;
		effect.Play ();
	}
}

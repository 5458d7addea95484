using UnityEngine;

/// <summary>
/// Plays the hit sounds at this object's position, only while the sound setting (MenuButtons.Sound) is on.
/// </summary>
public class SoundEffectsHelper : MonoBehaviour
{
	public static SoundEffectsHelper Instance;
	public AudioClip MetalCollisionSound;
	public AudioClip WoodCollisionSound;
	public AudioClip explosionSound;
	public AudioClip CarCollisionSound;

	void Awake ()
	{
		Instance = this;
	}

	public void MetalCollisionSoundEffect ()
	{
		MakeSound (MetalCollisionSound);
	}

	public void WoodCollisionSoundEffect ()
	{
		MakeSound (WoodCollisionSound);
	}

	public void explosionSoundEffect ()
	{
		MakeSound (explosionSound);
	}

	public void CarCollisionSoundEffect ()
	{
		MakeSound (CarCollisionSound);
	}

	void MakeSound (AudioClip clip)
	{
		if (MenuButtons.Sound)
		{
			AudioSource.PlayClipAtPoint (clip, transform.position);
		}
	}
}

/*
 * When a collider tagged car enters this trigger, plays the car sound, stores that car in static
 * CarGameObject and sets static GoatIsCollidedWithCar for other scripts to read.
 */
using UnityEngine;

public class CollisionWithCar : MonoBehaviour
{

    public static bool GoatIsCollidedWithCar;
    public static GameObject CarGameObject = null;
    // Use this for initialization
	void Start ()
	{
	
	}
	
	// Update is called once per frame
	void Update ()
	{
	
	}

    void OnTriggerEnter(Collider col)
    {
        print(col.gameObject.tag);
        if (col.gameObject.tag == "car")
        {
			SoundEffectsHelper.Instance.CarCollisionSoundEffect();
            CarGameObject = col.gameObject;
            GoatIsCollidedWithCar = true;
            print("car");
        }
    }



}

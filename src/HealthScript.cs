/*
 * Holds this object's hp and copies it into static LookHp each frame for the health bar. Car hits
 * take 2 and BlastHealthReduce hits take 1. FadeScript is enabled once hp reaches zero.
 */
using UnityEngine;

public class HealthScript : MonoBehaviour
{

    public int hp;
    public static int LookHp;
    public static Transform HeartGui;
    public static bool TakeDamage = true;
    public static int MaxHealth;
	// Use this for initialization
	void Awake ()
	{
        GetComponent<FadeScript>().enabled = false;
        MaxHealth = hp;
        LookHp = hp;
	}


    void Update()
    {
        LookHp = hp;
    }
	public void Damage (int damageCount)
	{
        // Static gate: while it is false, all damage is ignored.
        if (TakeDamage)
        {
            if (hp > 0)
            {
                hp -= damageCount;
            }
            // Checked on every call, so each further hit at zero or below runs this branch again.
            if (hp <= 0)
            {
                GetComponent<FadeScript>().enabled = true;
                LookHp = hp;
                Invoke("Deactive", 2f);
            }
        }

    }

    void OnTriggerEnter (Collider otherCollider)
	{   
		if (otherCollider.gameObject.tag == "car") {
            Damage(2);
		}
        else if (otherCollider.gameObject.tag == "BlastHealthReduce")
        {
            Damage(1);
        }

	}

    void Deactive()
    {
	}
}

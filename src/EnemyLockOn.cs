using UnityEngine;

/// <summary>
/// Keeps the closest enemy inside this trigger in a static that GoatAttack also clears.
/// </summary>
public class EnemyLockOn : MonoBehaviour
{

    public static Transform NearestEnemy;
    // Use this for initialization
	void Start ()
	{
	
	}

    void OnTriggerEnter(Collider col)
    {
        if (col.gameObject.tag == "enemy")
        {
            //must be detect the nearest
            if (NearestEnemy == null)
            {
                print("TargetLocked");
                NearestEnemy = col.transform;
            }
            else
            {
                print("TargetLocked");
                // The entering enemy replaces the lock only if it is strictly closer.
                float EnteringEnemyDistance = Vector3.Distance(transform.position, col.transform.position);
                float NearestEnemyDistance = Vector3.Distance(transform.position, NearestEnemy.position);
                if (EnteringEnemyDistance < NearestEnemyDistance)
                {
                    NearestEnemy = col.transform;
                }
            }
        }
    }

    void OnTriggerExit(Collider col)
    {
        // Only the locked enemy leaving clears the lock.
        if (col.gameObject.tag == "enemy" && col.transform == NearestEnemy)
        {
            NearestEnemy = null;
        }
    }
}

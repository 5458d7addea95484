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
                // NearstEnemyDistance is the distance to the entering enemy. It replaces the lock
                // only if it is strictly closer.
                float NearstEnemyDistance = Vector3.Distance(transform.position, col.transform.position);
                float EnemyDistance = Vector3.Distance(transform.position, NearestEnemy.position);
                if (NearstEnemyDistance < EnemyDistance)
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

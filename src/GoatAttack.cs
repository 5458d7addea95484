/*
 * When an enemy enters this trigger, plays ramAttack and raises static GoatAttackAnimation for 1.2
 * seconds. If ThidPersonExampleController.MovingTowardsTheLockOnTarget is set, it also clears the
 * lock and raises GoatAttackedTheLockOnTarget.
 */
using UnityEngine;

public class GoatAttack : MonoBehaviour
{
    public Transform GoatAnimationGameObject;

    public static bool GoatAttackAnimation = false;
    public static bool GoatAttackedTheLockOnTarget;
    // Use this for initialization
	void Start ()
	{
        // Statics keep their values across scene loads, so both flags are reset here.
        GoatAttackAnimation = false;
        GoatAttackedTheLockOnTarget = false;


	}
	
	// Update is called once per frame
	void Update ()
	{
	
	}

    void OnTriggerEnter(Collider col)
    {
        if (col.gameObject.tag == "enemy")
        {
            if (ThidPersonExampleController.MovingTowardsTheLockOnTarget)
            {
                EnemyLockOn.NearestEnemy = null;
                GoatAttackedTheLockOnTarget = true;
            }
            GoatAttackAnimation = true;
            GoatAnimationGameObject.animation.Play("ramAttack");
            Invoke("GoatAttackComplete", 1.2f);

        }

    }
    void GoatAttackComplete()
    {
        GoatAttackedTheLockOnTarget = false;
        GoatAttackAnimation = false;

    }
}

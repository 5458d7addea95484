// Stands in for the engine's standard camera assets: the follower base and the auto camera that the
// goat's camera rig carries.
using UnityEngine;

namespace UnityStandardAssets.Cameras
{
    public abstract class AbstractTargetFollower : MonoBehaviour
    {
        /// <summary>Set in the scene.</summary>
        public Transform m_Target;

        void LateUpdate()
        {
            if (m_Target != null) FollowTarget(Time.deltaTime);
        }

        protected abstract void FollowTarget(float deltaTime);
    }

    /// <summary>Moves the rig toward the target and turns it to the target's level facing, a little each frame.</summary>
    public class AutoCam : PivotBasedCameraRig
    {
        public float m_MoveSpeed = 3;
        public float m_TurnSpeed = 1;

        protected override void FollowTarget(float deltaTime)
        {
            transform.position = Vector3.Lerp(transform.position, m_Target.position, deltaTime * m_MoveSpeed);
            Vector3 facing = m_Target.forward;
            facing.y = 0;
            transform.rotation = Quaternion.Lerp(transform.rotation, Quaternion.LookRotation(facing), deltaTime * m_TurnSpeed);
        }
    }
}

// Stands in for the engine's standard 2D platformer character, of which the project holds the user control.
using UnityEngine;

namespace UnityStandardAssets.Copy._2D
{
    [RequireComponent(typeof(Rigidbody2D))]
    public class PlatformerCharacter2D : MonoBehaviour
    {
        public float m_MaxSpeed = 10f;
        public float m_JumpSpeed = 10f;
        Rigidbody2D m_Rigidbody2D;

        void Awake() { m_Rigidbody2D = GetComponent<Rigidbody2D>(); }

        /// <summary>Sets the horizontal speed; a jump pushes up only while not already rising or falling.</summary>
        public void Move(float move, bool jump)
        {
            Vector2 velocity = m_Rigidbody2D.velocity;
            velocity.x = move * m_MaxSpeed;
            if (jump && velocity.y == 0) velocity.y = m_JumpSpeed;
            m_Rigidbody2D.velocity = velocity;
        }
    }
}

using UnityEngine;

namespace UnityStandardAssets.Copy._2D
{
    [RequireComponent(typeof (PlatformerCharacter2D))]
    public class Platformer2DUserControl : MonoBehaviour
    {
        private PlatformerCharacter2D m_Character;
        private bool m_Jump;


        private void Awake()
        {
            m_Character = GetComponent<PlatformerCharacter2D>();
        }


        private void Update()
        {
            // Once set, the flag stays true until the next FixedUpdate uses it, so a press in a
            // frame with no physics step still reaches Move.
            if (!m_Jump)
            {
                // Read the jump input in Update so button presses aren't missed.
                m_Jump = CnControls.CnInputManager.GetButtonDown("Jump");
            }
        }


        private void FixedUpdate()
        {
            // Read the inputs.
            float h = CnControls.CnInputManager.GetAxis ("Horizontal");
            // Pass all parameters to the character control script.
            m_Character.Move(h, m_Jump);
            // Cleared only after Move, so each press gives at most one jump.
            m_Jump = false;
        }
    }
}

using UnityEngine;


namespace CustomJoystick
{
    public class FourWayController : MonoBehaviour
    {
        private Transform _mainCameraTransform;

        // This array holds the 4 directional vectors.
        private Vector3[] directionalVectors = new Vector3[] {
                Vector3.forward,
                Vector3.back,
                Vector3.right,
                Vector3.left
        };




        // Use this for initialization
        void Awake()
        {
            _mainCameraTransform = Camera.main.transform;
        }

        // Update is called once per frame
        void Update()
        {
            Vector3 inputVector = new Vector3(CnControls.CnInputManager.GetAxis("Horizontal"), 0, CnControls.CnInputManager.GetAxis("Vertical"));

            // If this vector is zero then the controller isn't being pushed in any direction.
            // If the controller isn't being pushed in any direction then we don't want to move
            // the object, so we just return from this method.
            if (inputVector.sqrMagnitude < 0.00001f)
                return;
     

            Vector3 movementDir = directionalVectors[0];

            // Find the dot product between the first vector in the array, and the controller's input.
            // We use the dot product to get the vector from the array which points furthest away from the controller's input.

            float maxDotProduct = Vector3.Dot(inputVector, movementDir);

            // Loop through the 3 remaining vectors and perform the above mentioned process on each of them.
            for (int i = 1; i < directionalVectors.Length; i++)
            {
                float currentDotProduct = Vector3.Dot(inputVector, directionalVectors[i]);

                // If this dot product is smaller than the last stored dot product, then this vector points further away from the input
                // so we store this vector, and its dot product in the respective variables.
                if (currentDotProduct < maxDotProduct)
                {
                    movementDir = directionalVectors[i];
                    maxDotProduct = currentDotProduct;
                }
            }
            
            Vector3 forward = _mainCameraTransform.TransformDirection(movementDir);
            // Dropping y and normalizing keeps the speed at one unit per second whatever the
            // camera pitch; a straight-vertical result normalizes to zero and nothing moves.
            forward.y = 0;
            forward.Normalize();
            // Negation turns the opposite-pointing choice back toward the side of the input.
            forward = -forward;
            transform.position += forward * Time.deltaTime;
        }
    }
}

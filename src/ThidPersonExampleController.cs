/*
 * Moves a goat character each frame from virtual joystick input: small deflection walks at speed
 * 4, larger deflection runs at 8, and the path either heads at the nearest lock-on enemy or
 * follows the camera-relative stick. Static fields share movement state with other scripts, and a
 * car collision flag switches frames to a death animation that the class clears after one second.
 */
using UnityEngine;

[RequireComponent(typeof(CharacterController))]
public class ThidPersonExampleController : MonoBehaviour
{
	public float MovementSpeed = 10.0f;
	public static ThidPersonExampleController Instance;
	
	public Transform lookatgameObject;
	public Transform GoatAnimationGameObject;
	
	private bool WalkIntoRunConversion = true;
	
	private float RunSpeed;
	public static Transform _mainCameraTransform;
	public static Transform _transform;
	public static CharacterController _characterController;
	public static bool ControlIsMoving = true;
	public static Vector3 GoatPosition;
	public static Vector3 inputVector;
	public static bool MovingTowardsTheLockOnTarget;
	public GameObject TextForLockOn;

	void Awake()
	{
		Instance = this;
		gameObject.transform.GetComponent<FadeScript1>().enabled = false;
	}


	void Start ()
	{
		TextForLockOn.gameObject.SetActive (false);
		GoatPosition = transform.position;
	}

	void OnEnable()
	{
		// Statics are refilled on every enable, so they track the controller enabled last and the
		// main camera at that moment.
		_mainCameraTransform  = Camera.main.GetComponent<Transform>();
		_characterController = GetComponent<CharacterController>();
		_transform          = GetComponent<Transform>();
	}
	
	
	public void Update()
	{


		if (!CollisionWithCar.GoatIsCollidedWithCar) {

						// Vertical input lands in y, not z; TransformDirection maps it along the
						// camera's up axis, so with a tilted camera only part of it survives the y
						// = 0 below.
						inputVector = new Vector3 (CnControls.CnInputManager.GetAxis ("Horizontal"), CnControls.CnInputManager.GetAxis ("Vertical"));


						Vector3 movementDir = Vector3.zero;

						if (inputVector.sqrMagnitude > 0.00001f) {
								ControlIsMoving = true;

								// Squared length below 0.5 means deflection under about 0.71;
								// input (0.5, 0.4) gives 0.41 and walks.
								if (inputVector.sqrMagnitude < 0.5) {
										if (!GoatAttack.GoatAttackAnimation && !JumpingScript.JumpAnimationIsPlaying) {
												GoatAnimationGameObject.animation.Play ("walk");
										}
										MovementSpeed = 4.0f;
								} else {
										if (!GoatAttack.GoatAttackAnimation && !JumpingScript.JumpAnimationIsPlaying) {

												GoatAnimationGameObject.animation.CrossFade ("run");
										}
										MovementSpeed = 8.0f;
								}

								//Lock On 
								if (EnemyLockOn.NearestEnemy != null) {


										TextForLockOn.SetActive (true);
										MovingTowardsTheLockOnTarget = true;
										
										// Stick direction is ignored while locked on; the
										// character turns to the enemy, flattened to yaw only, and
										// steps forward.
										Vector3 Dir = (EnemyLockOn.NearestEnemy.transform.position - transform.position).normalized;
										transform.rotation = Quaternion.LookRotation (Dir);
										transform.eulerAngles = new Vector3 (0f, transform.eulerAngles.y, 0f);
			

										_characterController.Move (transform.forward * MovementSpeed * Time.deltaTime);
								} else if (GoatAttack.GoatAttackedTheLockOnTarget) {
										// movementDir is still zero on this branch, so the
										// character stays put.
										_characterController.Move (movementDir * MovementSpeed * Time.deltaTime);
								} else {
										TextForLockOn.SetActive (false);
										movementDir = _mainCameraTransform.TransformDirection (inputVector);
										movementDir.y = 0;
										movementDir.Normalize ();   
						
										_transform.forward = movementDir;
										// Gravity is added after facing is set, so the character
										// stays level; it is scaled with the step, so at speed 8
										// the pull is eight times gravity.
										movementDir += Physics.gravity;
						
										_characterController.Move (movementDir * MovementSpeed * Time.deltaTime);
				   

								}

						} else {

								TextForLockOn.SetActive (false);
								ControlIsMoving = false;
								if (!JumpingScript.JumpAnimationIsPlaying)
										GoatAnimationGameObject.animation.CrossFade ("idleBreathe");
								WalkIntoRunConversion = true;
						}
				} else {
						if (_characterController != null && CollisionWithCar.CarGameObject != null) {
								_characterController.Move (transform.forward * MovementSpeed * Time.deltaTime);
						}
						GoatAnimationGameObject.animation.Play ("death");
						GoatAnimationGameObject.animation ["death"].speed = 1.3f;
						// IsInvoking keeps a single pending reset, so the flag clears one second
						// after the first death frame instead of being postponed every frame.
						if (!IsInvoking ("GoatCollidedWithCarFalse"))
								Invoke ("GoatCollidedWithCarFalse", 1f);

				}

		//Forcing to stop lock on animation, by stopping running animation iff when jump is active
		//because when jump and lock on is true there is some bug so it enters in both conditions
		if (JumpingScript.jump) {
			TextForLockOn.SetActive (false);
			print ("INSIDEJUMPIND");
		}
	}

	void GoatCollidedWithCarFalse(){
		
				CollisionWithCar.GoatIsCollidedWithCar = false;
		
		}
	
	void WalkAnimation()
	{
		
		Invoke ("RunAnimation", 1f);
	}
	void RunAnimation()
	{
		WalkIntoRunConversion = false;
	}
}

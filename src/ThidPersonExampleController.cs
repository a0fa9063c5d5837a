/*
 * Moves a character through its CharacterController from CnInputManager axes, picking walk or run
 * animation and speed from the input size and a "Texture" PlayerPrefs value. If
 * EnemyLockOn.NearestEnemy is set, the character turns and moves toward it. Otherwise it moves
 * relative to the main camera. While CollisionWithCar.GoatIsCollidedWithCar is true, it is pushed
 * along the car's forward axis, plays "death", and the flag is cleared 1.7 s later. Static fields
 * share the instance, transforms and input with other scripts. They are filled in Awake and
 * OnEnable, which Unity runs before Update.
 */
using UnityEngine;
using CnControls;
using KGFUtils;

[RequireComponent(typeof(CharacterController))]
public class ThidPersonExampleController : MonoBehaviour
{
    /// <summary>
    /// Set in Awake; with several instances the last one to wake is kept.
    /// </summary>
    public static ThidPersonExampleController Instance;
    public Transform lookatgameObject;
    public Transform GoatAnimationGameObject;
    public float MovementSpeed = 10f;
    float RunSpeed;
    bool WalkIntoRunConversion=true;
    public static bool	ControlIsMoving = true;
    public static Transform _mainCameraTransform;
    public static Transform _transform;
    public static CharacterController _characterController;
    /// <summary>
    /// Captured once in Start as the starting position.
    /// </summary>
    public static Vector3 GoatPosition;
    /// <summary>
    /// Horizontal axis in x, vertical in y, z always 0; refreshed only while not collided with a
    /// car.
    /// </summary>
    public static Vector3 inputVector;
    public static bool MovingTowardsTheLockOnTarget;

     
	public GameObject TextForLockOn;

 


	void Awake ()
	{
  
  
        Instance = this;  
        // FadeScript1 must be on this GameObject, or reading it here fails with a null reference.
        GetComponent<FadeScript1>().enabled = false;
        
	}
    void Start()
    {

        TextForLockOn.SetActive(false);
        GoatPosition = transform.position;

 
	}
    void OnEnable()
    {
        
        // Needs a camera tagged MainCamera at enable time, since Camera.main is dereferenced
        // directly.
        _mainCameraTransform = Camera.main.GetComponent<Transform>();
        _characterController = GetComponent<CharacterController>();
        _transform = GetComponent<Transform>();
     

    }

    public void Update()
    {
       

            if (CollisionWithCar.GoatIsCollidedWithCar == false)
            {

                inputVector = new Vector3(CnInputManager.GetAxis("Horizontal"), CnInputManager.GetAxis("Vertical"));
                Vector3 _direction = Vector3.zero;

 
                // Dead zone: squared length above 0.00001 means a stick length above about 0.0032.
                if (inputVector.sqrMagnitude > 0.00001f)
                {
                    // Squared length under 0.5 walks at speed 5. For example, (0.5, 0.3) gives
                    // 0.34. A full axis (1, 0) gives 1 and runs.
                    ControlIsMoving = true;
                    // Pressing any direction key
                    if (inputVector.sqrMagnitude < 0.5f)
                    {
                        if (!GoatAttack.GoatAttackAnimation && !JumpingScript.JumpAnimationIsPlaying)
                        {
                            GoatAnimationGameObject.animation.Play("walk");
                        }


                        MovementSpeed = 5;

                    }
                    else
                    {
                         
                            if (!GoatAttack.GoatAttackAnimation && !JumpingScript.JumpAnimationIsPlaying)
                            {
                                GoatAnimationGameObject.animation.CrossFade("run");
                            }


                        // Run speed by Texture: 1→9, 2→10, 3→12, 4→9. Any other value, including
                        // an unset key read as 0, gives 8.
                        if (PlayerPrefs.GetInt("Texture") == 1)
                        {
                            MovementSpeed = 9;
                        }
                        else if (PlayerPrefs.GetInt("Texture") == 2)
                        {
                            MovementSpeed = 10;
                        }
                        else if (PlayerPrefs.GetInt("Texture") == 3)
                        {
                            MovementSpeed = 12;
                        }
                        else if (PlayerPrefs.GetInt("Texture") == 4)
                        {
                            MovementSpeed = 9;
                        }


                        else
                        {

                            MovementSpeed = 8;
                        }

                    }



                    if (EnemyLockOn.NearestEnemy != null)
                    {
                        TextForLockOn.SetActive(true);
                        MovingTowardsTheLockOnTarget = true;

                        // Face the target, keep only the yaw, and move along that forward vector
                        // without the gravity term used below.
                        Vector3 targetDir = (EnemyLockOn.NearestEnemy.transform.position - transform.position).normalized;
                        transform.rotation = Quaternion.LookRotation(targetDir);
                        transform.eulerAngles = new Vector3(0, transform.eulerAngles.y, 0);


                        _characterController.Move(transform.forward * MovementSpeed * Time.deltaTime);

                    }
                    else
                    {
                        if (GoatAttack.GoatAttackedtheLookOnTarget)
                        {
                            // _direction is still zero here, so this Move call neither moves nor
                            // turns the character.
                            _characterController.Move(_direction * MovementSpeed * Time.deltaTime);

                        }
                        else
                        {


                            TextForLockOn.SetActive(false);
                            // Camera-relative input is flattened and normalized, so speed depends
                            // on neither stick size nor camera pitch.
                            _direction = _mainCameraTransform.TransformDirection(inputVector);
                            _direction.y = 0;
                            _direction.Normalize();


                            _transform.forward = _direction;

                            // Gravity is added after facing so the character is not tilted. With
                            // gravity (0, -9.81, 0), speed 10 and a 0.02 s frame, this gives 0.2
                            // sideways and about 1.96 downward.
                            _direction = _direction + Physics.gravity;
                            _characterController.Move(_direction * MovementSpeed * Time.deltaTime);

                        }
                    }
                }

                else
                {

                    TextForLockOn.SetActive(false);
                    ControlIsMoving = false;
                    if (!JumpingScript.JumpAnimationIsPlaying)
                    {
                        GoatAnimationGameObject.animation.CrossFade("idleBreathe");
                    }
                    WalkIntoRunConversion = true;





                }

            }
            else
            {
                // Collided: the car's forward direction carries the character at the last
                // MovementSpeed.
                if (_characterController != null && CollisionWithCar.CarGameObject != null)
                {

                    _characterController.Move(CollisionWithCar.CarGameObject.transform.forward * MovementSpeed * Time.deltaTime);
                }
                GoatAnimationGameObject.animation.Play("death");
                // Reapplied each frame while collided, so the clip plays 1.3 times faster.
                GoatAnimationGameObject.animation["death"].speed = 1.3f;
                // This runs every frame while collided, but only one call is queued; it clears the
                // flag after 1.7 s.
                if (!IsInvoking("GoatCollidedWithCarFalse"))
                    Invoke("GoatCollidedWithCarFalse", 1.7f);
            }

            // Checked whether or not a car collision is active.
            if (JumpingScript.jump)
            {
                TextForLockOn.SetActive(false);
                print("INSIDEJUMPIND");
            }

         
 
	}

    /// <summary>
    /// Called only by name through Invoke, so the string must match this method name.
    /// </summary>
    void GoatCollidedWithCarFalse()
    {
        CollisionWithCar.GoatIsCollidedWithCar = false;
    }

    void WalkAnimation()
    {
        // Calls RunAnimation after one second, which clears WalkIntoRunConversion. Update sets it
        // back to true when input stops.
        Invoke("RunAnimation", 1);
    }
    void RunAnimation()
    {
        WalkIntoRunConversion = false;
    }

}

/*
 * Moves the player each physics step from either keyboard and mouse axes or an ETCJoystick, chosen
 * by DieuKhien. Input is turned into the player's local frame and passed to
 * CharacterController.SimpleMove. Two rotation helpers turn the transform: Rotation2 adds a
 * per-frame delta, Rotation sets absolute angles from a base recorded while flagTouch, toggled by
 * DaOn and DaOff, is 0.
 */
using UnityEngine;

public class Player_Movement : MonoBehaviour
{
	[Range(0,1)][Tooltip("0:easyTouch ; 1:keyboard")]
	public int DieuKhien;
	public float speed = 6f;
	public float speedRotation = 6f;

	public ETCJoystick p_easyTouch;
	public ETCJoystick p_easyTouchAim;
	private float rotation;
	
	private Vector3 movement;
	private Animator anim;
	private Rigidbody playerRigidbody;                  // Reference to the player's rigidbody.
	
	int floorMark;
	private float camRayLength = 100f;

	CharacterController controller;
	float tempgocY;
	float tempgocX;
	int flagTouch;
	
	void Awake ()
	{
		floorMark = LayerMask.GetMask("Floor");
		anim = GetComponent <Animator> ();
		playerRigidbody = GetComponent <Rigidbody> ();
		controller = GetComponent<CharacterController> ();
	
	}
	
	
	void FixedUpdate ()
	{
		float h = 0f;
		float v = 0f;

		float h2 = 0f;
		float v2 = 0f;
		
		if(DieuKhien == 1)
		{
			 h = Input.GetAxisRaw ("Horizontal");
			 v = Input.GetAxisRaw ("Vertical");

			 h2 = Input.GetAxisRaw ("Mouse X");
			 v2 = Input.GetAxisRaw ("Mouse Y");
	    }
		else
		{
			// In touch mode only the movement stick is read.
			h = p_easyTouch.axisX.axisValue;
			v = p_easyTouch.axisY.axisValue;
		}
		AnimSung (h, v);
		Move (h, v);
	}

	

	
	void Move (float h, float v)
	{
		Vector3 moveDirection = Vector3.zero;		
		
		movement = new Vector3(h,0,v);
		
		// Input is made relative to the player's facing: h = 1, v = 0 with speed 6 moves 6 units
		// per second to the player's right.
		moveDirection = transform.TransformDirection(movement);
		// SimpleMove applies gravity itself and treats its argument as a speed per second.
		moveDirection *= speed;
		
		controller.SimpleMove(moveDirection);

	}


	void Rotation2 (float h, float v)
	{

		// Overwrites speedRotation with 150 degrees per second on every call.
		speedRotation = 150f;	
		// Vertical input tilts with its sign flipped, horizontal input turns about Y; with h = 1
		// and a 0.02 s smoothed step, that is 3 degrees.
		transform.eulerAngles += new Vector3(-v* speedRotation * Time.smoothDeltaTime,h* speedRotation * Time.smoothDeltaTime,0);
		// Roll is forced back to 0 after each change.
		transform.eulerAngles = new Vector3(transform.eulerAngles.x,transform.eulerAngles.y,0);
	}


	void Rotation (float h, float v)
	{
		// While touch is off, the current angles become the base that later offsets are measured
		// from.
		if(flagTouch == 0)
		{
			tempgocY = transform.eulerAngles.y;
			tempgocX = transform.eulerAngles.x;
		}
		// kcgoc tu toa do ban dau

		if(flagTouch==1)
		{
			// Absolute, not cumulative: with speedRotation 6 and h = 0.5, yaw is the base plus 3
			// degrees.
			transform.eulerAngles = new Vector3(-v * speedRotation + tempgocX,h * speedRotation + tempgocY,0);
		}
	}

	public void DaOn()
	{
		if(flagTouch != 1)
		flagTouch = 1;
	}
	
	public void DaOff()
	{
		if(flagTouch != 0)
		flagTouch = 0;
	}

	void AnimSung (float h, float v)           
	{
	}
}

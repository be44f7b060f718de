/*
 * Moves the object tagged "Player" from an ETCJoystick on this object. When flagStop is 0,
 * Movement_Player turns the player toward the stick direction and pushes its rigidbody along its
 * facing. Awake caches the player, its Rigidbody and its Player component, so the player must
 * exist by then. flagCheck limits P_RUN to one call per stretch of movement. DaOn and DaOff set
 * flagTouch, which Rotation2 uses to decide when to capture a starting yaw.
 */
using UnityEngine;

public class Joystick_Movement : MonoBehaviour {

	public float speed = 6.0f;
	public float speedRotation = 30.0f;
	public int flagStop =0;
	public float _gocquay = 0;

	private GameObject _playerO;
	private ETCJoystick p_easyTouch;
	private Rigidbody _riging;
	private Vector3 movement;
	private Player _cplayer;

	private int flagTouch = 0;
	private int flagCheck =0;

	private float tempgocY;
	private float tempgocX;
	
	
	void Awake(){
		p_easyTouch = GetComponent<ETCJoystick>();
		_playerO = GameObject.FindGameObjectWithTag("Player");
		_riging = _playerO.GetComponent<Rigidbody>();
		_cplayer  = _playerO.GetComponent<Player>();
	}
	
	public void AnimRun()
	{
		_cplayer.P_RUN();
	}
	
	public void AnimIdle()
	{
		_cplayer.P_IDLE();
	}

	public void Movement_Player(){

		if(flagStop ==0)
		{

			// P_RUN runs only on the first call after flagCheck is cleared, and only a call made
			// while flagStop is nonzero clears it.
			if(flagCheck ==0)
			{
				_cplayer.P_RUN();
				flagCheck =1;
				
			}

			// Rotation runs before Move2, so the step uses the facing after this frame's turn.
			Rotation(p_easyTouch.axisX.axisValue, p_easyTouch.axisY.axisValue);
			Move2(p_easyTouch.axisX.axisValue, p_easyTouch.axisY.axisValue);
		}
		else if(flagCheck ==1)
		{
			flagCheck =0;
		}

	}
	
	void Move(float h, float v){
		Debug.Log(h + ";" + v);
		movement.Set(h, 0f, v);
		// Normalizing makes diagonal input as fast as straight input, and zero input gives zero
		// movement.
		movement = movement.normalized * speed * Time.deltaTime;
		
		_riging.MovePosition(_playerO.transform.localPosition + movement);
	}

	void Move2(float h, float v){
	
		
		// Direction comes only from the player's facing. Distance grows with |h|+|v|, so (0.7,
		// 0.7) moves 1.4 times as far as (1, 0).
		Vector3 _dich = _playerO.transform.forward*(Mathf.Abs(h)+ Mathf.Abs(v))*speed* Time.deltaTime;

		_riging.MovePosition(_playerO.transform.localPosition + _dich );
	}
	
	void Rotation(float h, float v){
		Vector3 _rotation = _playerO.transform.localEulerAngles;
		
		// The yaw is measured from the forward axis: stick right (1,0) gives 90° and stick down
		// (0,-1) gives 180°. It is then rounded and offset by _gocquay.
		float angle1 = Mathf.Atan2(h,v)* Mathf.Rad2Deg;
		
		if(!float.IsNaN(angle1))
		{
			_rotation.y =  Mathf.Round(angle1);
			_rotation.y += _gocquay;
		
		// A lerp factor of 20×deltaTime covers about a third of the remaining turn per frame at 60
		// fps. Below 20 fps, t reaches 1 and the turn completes at once.
		_playerO.transform.localRotation = Quaternion.Lerp(_playerO.transform.localRotation, Quaternion.Euler(0.0f, _rotation.y, 0.0f), 20.0f* Time.deltaTime);

		}
	}

	float TinhGoc(float x,float y)
	{
		// Returns the unsigned angle between (x,y) and the +y axis, from 0 to 180: both (1,0) and
		// (-1,0) give 90.
		float angleAdegree =Mathf.Rad2Deg *Mathf.Acos(y/Mathf.Sqrt(x*x+y*y));

		return angleAdegree;
	}

	void Rotation2(float h, float v){

		if(flagTouch == 0)
		{
			// The current yaw is captured as the base only while flagTouch is 0.
			tempgocY = _playerO.transform.localEulerAngles.y;
			tempgocX = _playerO.transform.localEulerAngles.x;
			flagTouch = 1;
		}

		if(flagTouch == 1){                                                                                                  

			if ( v > 0){
				_playerO.transform.localEulerAngles = new Vector3 ( 0,  h * speedRotation + tempgocY, 0);
			}
			else{
				// With v ≤ 0 the base yaw is added twice. For tempgocY 10, h 0, v -1 and
				// speedRotation 30, the yaw is 0+10+(30+10)=50.
				_playerO.transform.localEulerAngles = new Vector3 ( 0,  h * speedRotation + tempgocY + (- v *speedRotation+tempgocY), 0);
			}
		}
		
	}

	public void DaOn()
	{
		// Setting flagTouch to 1 keeps Rotation2 from capturing a new base yaw.
		if(flagTouch !=1)
		{
			flagTouch = 1;
		}
	}

	
	public void DaOff()
	{
		// Clearing flagTouch makes the next Rotation2 call recapture the base yaw.
		if(flagTouch !=0)
		{
			flagTouch = 0;
		}
	}
}

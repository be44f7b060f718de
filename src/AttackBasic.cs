using UnityEngine;

public class AttackBasic : MonoBehaviour {
	GameObject _playerO;
	Player _playerC;
	int _flagTrung = 0;
	int _flagBegin = 0;
	float _timecount = 0;
	int _combo = 0;
	public int _trangthai = 0;
	public int _soluongSkill = 0;
	public UILabel _ViewsoluongSkill;
	// Use this for initialization
	void Start () {
		_playerO = GameObject.FindGameObjectWithTag ("Player");
		_playerC = _playerO.GetComponent<Player>();
		_ViewsoluongSkill.text = string.Empty;
	}

	// Update is called once per frame
	void Update ()
	{
	}


	public void OnAttack()
	{
		_playerC.P_ATTACK1();

	}

	public void DOWNButton()
	{
		// _trangthai 0 is the plain attack with combo timing; 1 to 7 each fire their own special
		// weapon; other values do nothing.
		if(_trangthai==0)
		{
			_playerC.P_ATTACK1();	
			// The first press stores its time. A press under 0.5 s after the last one adds
			// DoubleAttack and stores its own time; otherwise the chain resets.
			if(_flagBegin==0)
			{
				_timecount = Time.time;
				_flagBegin++;
			}
			else
			{
				if(Time.time - _timecount<0.5f)
				{
					_timecount = Time.time;
					_combo++;
					_playerC.DoubleAttack();
				}
				else
				{
					_combo=0;
					_flagBegin=0;
				}
			}
		}
		else if(_trangthai==1)
		{
			
			_playerC.P_VUKHI1();
		}
		else if(_trangthai==2)
		{
			
			_playerC.P_VUKHI2();
		}
		else if(_trangthai==3)
		{
			
			_playerC.P_VUKHI3();
		}
		else if(_trangthai==4)
		{
			
			_playerC.P_VUKHI4();
		}
		else if(_trangthai==5)
		{
			
			_playerC.P_VUKHI5();
		}
		else if(_trangthai==6)
		{
			
			_playerC.P_VUKHI6();
		}
		else if(_trangthai==7)
		{
			
			_playerC.P_VUKHI7();
		}
	}

	/// <summary>
	/// Each call spends one charge. At zero or below, the count clamps to 0 and attacks return to
	/// state 0.
	/// </summary>
	public void CheckReset()
	{
		_soluongSkill -= 1;
		if(_soluongSkill<=0) 
		{
			_soluongSkill=0;
			_trangthai=0;
			_playerC.ResetVukhi();
			_ViewsoluongSkill.text= string.Empty;
		}
		else
		{
			UpdateViewsoluongSkill();
		}
	

	}

	public void TRUNG()
	{
		_flagTrung = 1;
	}

	public void UpdateViewsoluongSkill()
	{
		_ViewsoluongSkill.text = _soluongSkill.ToString ();

	}


}

/*
 * Keeps the player's health and plays its attack, weapon and spell actions on the legacy Animation
 * of the object tagged PlayerModel. Each P_ method records a requested state and calls
 * SetStatePlayer, which cross-fades a clip and, for actions, starts two coroutines: one holds
 * _uutien1 and _joy.flagStop for the clip's length and then returns to Idle, the other switches
 * hit objects and effects on and off at fractions of that length. While _uutien1 is 1, further
 * requests are dropped. Trigger pickups hand a weapon number to _managerVukhiS and
 * _buttonAttackBasic, and HP changes are pushed to the HPViewPlayer found by tag.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class Player : MonoBehaviour {

	/// <summary>
	/// SetStatePlayer maps each value to one clip; Idle is the first member, so it is the default
	/// value of _statePlayer and falls to the default case.
	/// </summary>
	public enum statePlayer { Idle, Run, Died,Attact1,Attack2,Walking,receive,Spell1,Spell2,Spell3,Vukhi1,Vukhi2,
		Vukhi3,Vukhi4,Vukhi5,Vukhi6,Vukhi7}


	public float HP;
	public float HPMax;
	public statePlayer _statePlayer; // bien trang thai
	public ManagerVukhiS _managerVukhiS;
	public AttackBasic _buttonAttackBasic;
	public Joystick_Movement _joy;

	public GameObject _Attack1O;
	public GameObject _Attack1OB;

	public GameObject _SpellO1;
	public GameObject _SpellO1E;
	public GameObject _SpellO2;
	public GameObject _SpellO2E;
	public GameObject _SpellO3E;

	public GameObject _Vukhi01;
	public GameObject _Vukhi02;
	public GameObject _Vukhi03;
	public GameObject _Vukhi04;
	public GameObject _Vukhi05;
	public GameObject _Vukhi06;
	public GameObject _Vukhi07;
	
	public GameObject _EffectVukhi1;
	public GameObject _EffectVukhi2;
	public GameObject _EffectVukhi3;
	public GameObject _EffectVukhi4;
	public GameObject _EffectVukhi5;
	public GameObject _EffectVukhi6;
	public GameObject _EffectVukhi7;

	public GameObject _EffectAttackA;
	public GameObject _EffectAttackB;
	public GameObject _EffectAttackC;
	public GameObject _EffectAttackD;
	public GameObject _EffectAttackE;

	public GameObject _EffectSpell1A;
	public GameObject _EffectSpell1B;
	public GameObject _EffectSpell1C;

	public GameObject _EffectSpell2A;
	public GameObject _EffectSpell2B;
	public GameObject _EffectSpell2C;

	public GameObject _EffectSpell3A;

	public GameObject _gameOver;


	private GameObject _playerModelO; // goij object player model
	private Animation _anim; // play hu nakj, va goi animation...

	private HPViewPlayer _hpviewplayer;
	/// <summary>
	/// Action lock: while either is 1, SetStatePlayer ignores every request, and ISDOWN reports
	/// false while _uutien1 is 1.
	/// </summary>
	private int _uutien1,_uutien2;
	public float _speedAttack = 1f;

	float _hpLevel,_damLevel;
	// skill attack...
	int _OnAttack1,_flagDoubleAttack1,_nextStateAttack,_flagAttack1;
	// Use this for initialization
	void Start () {
	
		// Start needs objects tagged PlayerModel and HPView in the scene; the model's Animation
		// must hold every clip named in SetStatePlayer and the coroutines.
		_playerModelO = GameObject.FindGameObjectWithTag("PlayerModel");
		_anim = _playerModelO.GetComponent<Animation>();
		_hpviewplayer = GameObject.FindGameObjectWithTag ("HPView").GetComponent<HPViewPlayer> ();

		// With _statePlayer still at its default Idle, this cross-fades to "idle".
		SetStatePlayer();
		// HP must be set before UpdateViewHP so the bar first shows a full HPMax.
		SETHPGAME();
		UpdateViewHP ();
	}

	void Awake()
	{

	}
	
	void SETHPGAME()
	{
		 // GetFloat returns 0 for a missing key, giving 500 HP; level 2 gives 2*500+500 = 1500.
		 float hpLevel = PlayerPrefs.GetFloat("HPLEVEL");
		 HP =  hpLevel *500 + 500;
		 HPMax = HP;
	}

	void SetWeaponHP()
	{
		// When CHECKBEGIN is 0, the current HP is kept.
		if(PlayerPrefs.GetFloat("CHECKBEGIN") == 0)
		{
			return;
		}
		float weaponget = PlayerPrefs.GetFloat ("WEAPONSELECT");

		// HP is 500 times the weapon value for 2 to 6, e.g. 4 gives 2000; any other value leaves
		// HP and HPMax unchanged.
		if(weaponget == 2)
		{
			HP = 1000;
			HPMax = HP;
		}
		if(weaponget == 3)
		{
			HP = 1500;
			HPMax = HP;
		}
		if(weaponget == 4)
		{
			HP = 2000;
			HPMax = HP;
		}
		if(weaponget == 5)
		{
			HP = 2500;
			HPMax = HP;
		}
		if(weaponget == 6)
		{
			HP = 3000;
			HPMax = HP;
		}

	}

	void SetUpNewGAME()
	{
		if(PlayerPrefs.GetFloat("CHECKBEGIN") == 0)
		{
			return;
		}
		// Levels 0 to 5 give 1000 + 200*level, e.g. level 3 gives 1600; any other stored value,
		// including a fractional one, leaves HP as it was.
		_hpLevel = PlayerPrefs.GetFloat("HPLEVEL");
		if(_hpLevel == 0)
		{
			HP = 1000;
			HPMax = HP;
		}
		else if(_hpLevel == 1)
		{
			HP = 1200;
			HPMax = HP;
		}
		else if(_hpLevel == 2)
		{
			HP = 1400;
			HPMax = HP;
		}
		else if(_hpLevel == 3)
		{
			HP = 1600;
			HPMax = HP;
		}
		else if(_hpLevel == 4)
		{
			HP = 1800;
			HPMax = HP;
		}
		else if(_hpLevel == 5)
		{
			HP = 2000;
			HPMax = HP;
		}

	}

	
	// Update is called once per frame
	void Update () {
	}

	/// <summary>
	/// Call after every change to HP or HPMax; the view gets both values at once.
	/// </summary>
	public void UpdateViewHP()


	{
		_hpviewplayer.UpdateView (HP,HPMax);
	}

	public void TakeDamage(float dam)
	{
			// A hit equal to or larger than the remaining HP pins HP at 0 and shows the game-over
			// object, e.g. HP 300 and dam 300 gives 0.
			if(HP -  dam <= 0)
			{
				HP = 0;
				UpdateViewHP();
				_gameOver.SetActive(true);
			}
			else
			{
				HP  -= dam;
				UpdateViewHP();
			}
	}


	// SET STATE PLAYER...

	public void P_RUN()
	{
		// The state is stored even when SetStatePlayer returns early under the lock; the running
		// action coroutine later overwrites it with Idle, so a request made during an action is
		// lost. The same holds for every P_ method below.
		_statePlayer = statePlayer.Run;
		SetStatePlayer ();
	}

	public void P_IDLE()
	{
		_statePlayer = statePlayer.Idle;
		SetStatePlayer ();
	}
	
	public void P_ATTACK2()
	{
		_statePlayer = statePlayer.Attack2;
		SetStatePlayer ();
	}
	
	public void P_ATTACK1()
	{
		 
		_statePlayer = statePlayer.Attact1;
		SetStatePlayer ();

	}




	public void P_VUKHI1()
	{
		_statePlayer = statePlayer.Vukhi1;
		SetStatePlayer ();
	}

	public void P_VUKHI2()
	{
		_statePlayer = statePlayer.Vukhi2;
		SetStatePlayer ();
	}


	public void P_VUKHI3()
	{
		_statePlayer = statePlayer.Vukhi3;
		SetStatePlayer ();
	}

	public void P_VUKHI4()
	{
		_statePlayer = statePlayer.Vukhi4;
		SetStatePlayer ();
	}

	public void P_VUKHI5()
	{
		_statePlayer = statePlayer.Vukhi5;
		SetStatePlayer ();
	}


	public void P_VUKHI6()
	{
		_statePlayer = statePlayer.Vukhi6;
		SetStatePlayer ();
	}


	public void P_VUKHI7()
	{
		_statePlayer = statePlayer.Vukhi7;
		SetStatePlayer ();
	}


	public void P_SPELL1()
	{
		
		_statePlayer = statePlayer.Spell1;
		SetStatePlayer ();
	}

	
	public void P_SPELL2()
	{
		_statePlayer = statePlayer.Spell2;
		SetStatePlayer ();
	}

	public void P_SPELL3()
	{
		_statePlayer = statePlayer.Spell3;
		SetStatePlayer ();
	}


	public void SetStatePlayer()                             //cai nay chi set trang thai cua animation
	{
		// Early exit under the action lock keeps a playing action from being cut off by a new
		// cross-fade.
		if( _uutien1 == 1)
		{
			return;
		}
		
		if(_uutien2 == 1)
		{
			return;
		}
		
		switch (_statePlayer)
		{
			
		case statePlayer.Run:
			
			_anim.CrossFade("running",0.5f);
			
			break;
			
		case statePlayer.Walking:
			
			_anim.CrossFade("walking",1f);
			
			break;
			
		// No lock is set here: StartCoroutine runs waitAnimAttact1 up to its first yield at once,
		// so _uutien1 is already 1 when SetStatePlayer returns.
		case statePlayer.Attact1:
			
			_anim.CrossFade("Attack00",0f);
			StartCoroutine(waitAnimAttact1());
			StartCoroutine(waitEffectAttack1());
			break;
			
		case statePlayer.Attack2:
			
			_anim.CrossFade("Attack2",0f);
			// waitAnimAttact does not take the lock itself, so it is taken here before that
			// coroutine starts.
			_uutien1 = 1;
			_joy.flagStop =1;
			StartCoroutine(waitAnimAttact());
			break;


			//vũ Khí
			
		case statePlayer.Vukhi1:
			
			// All seven weapon cases share the "weapon01" clip and differ only in which weapon
			// object and effect their coroutines switch.
			_anim.CrossFade("weapon01",0f);
			StartCoroutine(waitAnimVuKhi1());
			StartCoroutine(waitEffectVukhi1());
			break;


		case statePlayer.Vukhi2:
			
			_anim.CrossFade("weapon01",0f);
			StartCoroutine(waitAnimVuKhi2());
			StartCoroutine(waitEffectVukhi2());
			break;


		case statePlayer.Vukhi3:
			
			_anim.CrossFade("weapon01",0f);
			StartCoroutine(waitAnimVuKhi3());
			StartCoroutine(waitEffectVukhi3());
			break;


		case statePlayer.Vukhi4:
			
			_anim.CrossFade("weapon01",0f);
			StartCoroutine(waitAnimVuKhi4());
			StartCoroutine(waitEffectVukhi4());
			break;


		case statePlayer.Vukhi5:
			
			_anim.CrossFade("weapon01",0f);
			StartCoroutine(waitAnimVuKhi5());
			StartCoroutine(waitEffectVukhi5());
			break;

		case statePlayer.Vukhi6:
			
			_anim.CrossFade("weapon01",0f);
			StartCoroutine(waitAnimVuKhi6());
			StartCoroutine(waitEffectVukhi6());
			break;

		case statePlayer.Vukhi7:
			
			_anim.CrossFade("weapon01",0f);
			StartCoroutine(waitAnimVuKhi7());
			StartCoroutine(waitEffectVukhi7());
			break;





			
		case statePlayer.receive:
			
			_anim.CrossFade("receive",1f);
			
			break;

			//Spell...

		case statePlayer.Spell1:
			_anim.CrossFade("Spell01",0f);
			StartCoroutine(waitAnimSpell1());
			StartCoroutine(waitEffectSpell1());
			break;

		case statePlayer.Spell2:
			_anim.CrossFade("Spell02",0f);
			StartCoroutine(waitAnimSpell2());
			StartCoroutine(waitEffectSpell2());
			break;

		case statePlayer.Spell3:
			// Spell3 plays the clip named "Spell05".
			_anim.CrossFade("Spell05",0f);
			StartCoroutine(waitAnimSpell3());
			StartCoroutine(waitEffectSpell3());
			break;
			
		case statePlayer.Died:
			
			_anim.CrossFade("died",1f);
			break;
			
		// Covers Idle and any state without its own case.
		default:
			
			_anim.CrossFade("idle",1f);			
			break;
			
		}
		
		
	}


	// bien luu trang thai attack...

	public void DoubleAttack()
	{
		// Attack00B is chained only if both this and flagAttack1 are 1 when Attack00 finishes.
		_flagDoubleAttack1 = 1;
	}

	public void flagAttack1()
	{
		_flagAttack1 = 1;
	}


	IEnumerator waitAnimVuKhi1()
	{
		_buttonAttackBasic.CheckReset();
		// Lock is taken before the first yield, so it is in place as soon as the case in
		// SetStatePlayer returns.
		_uutien1 =1;
		_joy.flagStop = 1;
		
		// Clip length is in seconds at normal playback and WaitForSeconds uses scaled time, so the
		// lock lasts exactly one play of the clip.
		yield return new WaitForSeconds(_anim["weapon01"].length);
		
		_uutien1 =0;
		_joy.flagStop = 0;
		// Snaps back to idle with no fade and sets Idle so the next request is accepted.
		_anim.CrossFade("idle",0f);
		_statePlayer  = statePlayer.Idle;
		
		yield return 0;
	}

	IEnumerator waitEffectVukhi1()
	{
		// For a 1.2 s clip the effect and weapon appear at 0.2 s and go off at 0.8 s, before the
		// lock ends at 1.2 s; weapons 2 to 7 use the same timing.
		yield return new WaitForSeconds(_anim["weapon01"].length/6);

		// Switching off before on gives a fresh activation, so anything run on enable starts again
		// even if the object was still active.
		_EffectVukhi1.SetActive(false);
		_EffectVukhi1.SetActive(true);


		_Vukhi01.SetActive(true);

		yield return new WaitForSeconds(_anim["weapon01"].length/2);

		_Vukhi01.SetActive(false);

		_EffectVukhi1.SetActive(false);
		
		yield return 0;
	}



	IEnumerator waitAnimVuKhi2()
	{
		_buttonAttackBasic.CheckReset();
		_uutien1 =1;
		_joy.flagStop = 1;
		
		yield return new WaitForSeconds(_anim["weapon01"].length);
		
		_uutien1 =0;
		_joy.flagStop = 0;
		_anim.CrossFade("idle",0f);
		_statePlayer  = statePlayer.Idle;
		
		yield return 0;
	}
	
	IEnumerator waitEffectVukhi2()
	{
		yield return new WaitForSeconds(_anim["weapon01"].length/6);
		
		_EffectVukhi2.SetActive(false);
		_EffectVukhi2.SetActive(true);
		
		
		_Vukhi02.SetActive(true);
		
		yield return new WaitForSeconds(_anim["weapon01"].length/2);
		
		_Vukhi02.SetActive(false);
		
		_EffectVukhi2.SetActive(false);
		
		yield return 0;
	}



	IEnumerator waitAnimVuKhi3()
	{
		_buttonAttackBasic.CheckReset();
		_uutien1 =1;
		_joy.flagStop = 1;
		
		yield return new WaitForSeconds(_anim["weapon01"].length);
		
		_uutien1 =0;
		_joy.flagStop = 0;
		_anim.CrossFade("idle",0f);
		_statePlayer  = statePlayer.Idle;
		
		yield return 0;
	}
	
	IEnumerator waitEffectVukhi3()
	{
		yield return new WaitForSeconds(_anim["weapon01"].length/6);
		
		_EffectVukhi3.SetActive(false);
		_EffectVukhi3.SetActive(true);
		
		
		_Vukhi03.SetActive(true);
		
		yield return new WaitForSeconds(_anim["weapon01"].length/2);
		
		_Vukhi03.SetActive(false);
		
		_EffectVukhi3.SetActive(false);
		
		yield return 0;
	}



	IEnumerator waitAnimVuKhi4()
	{
		_buttonAttackBasic.CheckReset();
		_uutien1 =1;
		_joy.flagStop = 1;
		
		yield return new WaitForSeconds(_anim["weapon01"].length);
		
		_uutien1 =0;
		_joy.flagStop = 0;
		_anim.CrossFade("idle",0f);
		_statePlayer  = statePlayer.Idle;
		
		yield return 0;
	}
	
	IEnumerator waitEffectVukhi4()
	{
		yield return new WaitForSeconds(_anim["weapon01"].length/6);
		
		_EffectVukhi4.SetActive(false);
		_EffectVukhi4.SetActive(true);
		
		
		_Vukhi04.SetActive(true);
		
		yield return new WaitForSeconds(_anim["weapon01"].length/2);
		
		_Vukhi04.SetActive(false);
		
		_EffectVukhi4.SetActive(false);
		
		yield return 0;
	}


	IEnumerator waitAnimVuKhi5()
	{
		_buttonAttackBasic.CheckReset();
		_uutien1 =1;
		_joy.flagStop = 1;
		
		yield return new WaitForSeconds(_anim["weapon01"].length);
		
		_uutien1 =0;
		_joy.flagStop = 0;
		_anim.CrossFade("idle",0f);
		_statePlayer  = statePlayer.Idle;
		
		yield return 0;
	}
	
	IEnumerator waitEffectVukhi5()
	{
		yield return new WaitForSeconds(_anim["weapon01"].length/6);
		
		_EffectVukhi5.SetActive(false);
		_EffectVukhi5.SetActive(true);
		
		
		_Vukhi05.SetActive(true);
		
		yield return new WaitForSeconds(_anim["weapon01"].length/2);
		
		_Vukhi05.SetActive(false);
		
		_EffectVukhi5.SetActive(false);
		
		yield return 0;
	}



	IEnumerator waitAnimVuKhi6()
	{
		_buttonAttackBasic.CheckReset();
		_uutien1 =1;
		_joy.flagStop = 1;
		
		yield return new WaitForSeconds(_anim["weapon01"].length);
		
		_uutien1 =0;
		_joy.flagStop = 0;
		_anim.CrossFade("idle",0f);
		_statePlayer  = statePlayer.Idle;
		
		yield return 0;
	}
	
	IEnumerator waitEffectVukhi6()
	{
		yield return new WaitForSeconds(_anim["weapon01"].length/6);
		
		_EffectVukhi6.SetActive(false);
		_EffectVukhi6.SetActive(true);
		
		
		_Vukhi06.SetActive(true);
		
		yield return new WaitForSeconds(_anim["weapon01"].length/2);
		
		_Vukhi06.SetActive(false);
		
		_EffectVukhi6.SetActive(false);
		
		yield return 0;
	}


	IEnumerator waitAnimVuKhi7()
	{
		_buttonAttackBasic.CheckReset();
		_uutien1 =1;
		_joy.flagStop = 1;
		
		yield return new WaitForSeconds(_anim["weapon01"].length);
		
		_uutien1 =0;
		_joy.flagStop = 0;
		_anim.CrossFade("idle",0f);
		_statePlayer  = statePlayer.Idle;
		
		yield return 0;
	}
	
	IEnumerator waitEffectVukhi7()
	{
		yield return new WaitForSeconds(_anim["weapon01"].length/6);
		
		_EffectVukhi7.SetActive(false);
		_EffectVukhi7.SetActive(true);
		
		
		_Vukhi07.SetActive(true);
		
		yield return new WaitForSeconds(_anim["weapon01"].length/2);
		
		_Vukhi07.SetActive(false);
		
		_EffectVukhi7.SetActive(false);
		
		yield return 0;
	}



	IEnumerator waitAnimAttact1()
	{
		_uutien1 =1;
		_joy.flagStop = 1;

		yield return new WaitForSeconds(_anim["Attack00"].length);

		// Checked once, at the end of Attack00; CrossFadeQueued starts Attack00B after the current
		// clip instead of cutting it off.
		if(_flagAttack1 == 1 && _flagDoubleAttack1 == 1)
		{
			_anim.CrossFadeQueued("Attack00B");
			_nextStateAttack = 1;

		}

		// _nextStateAttack is set and consumed in the same pass; the lock then stays for the added
		// Attack00B length.
		if(_nextStateAttack == 1)
		{
			_nextStateAttack = 0;
			StartCoroutine(waitEffectAttack1B());
			yield return new WaitForSeconds(_anim["Attack00B"].length);
			

		}

		// Both chain flags are cleared, so every chained attack needs DoubleAttack and flagAttack1
		// called again during the next Attack00.
		_flagAttack1 = 0;
		_flagDoubleAttack1 = 0;
		_uutien1 =0;
	
		_joy.flagStop = 0;
		_anim.CrossFade("idle",0f);
		_statePlayer  = statePlayer.Idle;
		
		yield return 0;
	}


	/// <summary>
	/// Three pulses at 0, L/6 and 2L/6 of Attack00B's length L, each restarting _Attack1OB with a
	/// different effect, all off at L/2; for L = 0.9 s that is 0, 0.15, 0.3 and 0.45 s.
	/// </summary>
	IEnumerator waitEffectAttack1B()
	{

		_EffectAttackC.SetActive(false);
		_EffectAttackC.SetActive(true);

		_Attack1OB.SetActive(false);
		_Attack1OB.SetActive(true);
		yield return new WaitForSeconds(_anim["Attack00B"].length/6);




		_EffectAttackD.SetActive(false);
		_EffectAttackD.SetActive(true);
		
		_Attack1OB.SetActive(false);
		_Attack1OB.SetActive(true);

		yield return new WaitForSeconds(_anim["Attack00B"].length/6);


		_EffectAttackE.SetActive(false);
		_EffectAttackE.SetActive(true);

		_Attack1OB.SetActive(false);
		_Attack1OB.SetActive(true);
		
		yield return new WaitForSeconds(_anim["Attack00B"].length/6);

		_Attack1OB.SetActive(false);

		_EffectAttackC.SetActive(false);
		_EffectAttackD.SetActive(false);
		_EffectAttackE.SetActive(false);

		yield return 0;
	}




	/// <summary>
	/// Timeline for Attack00 length L: effect A and _Attack1O on at L/3, _Attack1O restarted with
	/// effect B at L/3+L/6+L/5 = 0.7L, all off at 1.2L; for L = 1 s that is 0.33, 0.7 and 1.2 s, so
	/// the last step comes after the lock from waitAnimAttact1 has been released.
	/// </summary>
	IEnumerator waitEffectAttack1()
	{

		yield return new WaitForSeconds(_anim["Attack00"].length/6);

		yield return new WaitForSeconds(_anim["Attack00"].length/6);
		
		_EffectAttackA.SetActive(false);
		_EffectAttackA.SetActive(true);
		
		_Attack1O.SetActive(true);
		yield return new WaitForSeconds(_anim["Attack00"].length/6);

		yield return new WaitForSeconds(_anim["Attack00"].length/5);

		_Attack1O.SetActive(false);
		_Attack1O.SetActive(true);

		_EffectAttackB.SetActive(false);
		_EffectAttackB.SetActive(true);

		yield return new WaitForSeconds(_anim["Attack00"].length/6);
		yield return new WaitForSeconds(_anim["Attack00"].length/6);
		yield return new WaitForSeconds(_anim["Attack00"].length/6);

		_Attack1O.SetActive(false);

		_EffectAttackA.SetActive(false);
		_EffectAttackB.SetActive(false);



	
		yield return 0;
	}



	IEnumerator waitAnimSpell1()
	{
		_uutien1 =1;
		_joy.flagStop = 1;
		
		yield return new WaitForSeconds(_anim["Spell01"].length);

		_uutien1 =0;
		
		_joy.flagStop = 0;
		_anim.CrossFade("idle",0f);
		_statePlayer  = statePlayer.Idle;
		
		yield return 0;
	}
	
	
	IEnumerator waitEffectSpell1()
	{
		
		// For Spell01 length L: A and _SpellO1 at L/6, _SpellO1 restarted with B at L/6+L/10,
		// _SpellO1E with C at +L/2, all off at 38L/30; for L = 1.5 s that is 0.25, 0.4, 1.15 and
		// 1.9 s.
		yield return new WaitForSeconds(_anim["Spell01"].length/6);
		//hieu ung
		_EffectSpell1A.SetActive(false);
		_EffectSpell1A.SetActive(true);


		_SpellO1.SetActive(true);
		
		yield return new WaitForSeconds(_anim["Spell01"].length/10);

		_SpellO1.SetActive(false);

		_SpellO1.SetActive(true);

		_EffectSpell1B.SetActive(false);
		_EffectSpell1B.SetActive(true);

		yield return new WaitForSeconds(_anim["Spell01"].length/2);


		_SpellO1E.SetActive(false);

		_SpellO1E.SetActive(true);
		_EffectSpell1C.SetActive(false);
		_EffectSpell1C.SetActive(true);

		yield return new WaitForSeconds(_anim["Spell01"].length/2);
		//hieu ung boom
		_SpellO1.SetActive(false);
		_SpellO1E.SetActive(false);
		
		_EffectSpell1A.SetActive(false);
		_EffectSpell1B.SetActive(false);
		_EffectSpell1C.SetActive(false);
		
		
		yield return 0;
	}


	IEnumerator waitAnimSpell2()
	{
		_uutien1 =1;
		_joy.flagStop = 1;
		
		yield return new WaitForSeconds(_anim["Spell02"].length);

		_uutien1 =0;
		
		_joy.flagStop = 0;
		_anim.CrossFade("idle",0f);
		_statePlayer  = statePlayer.Idle;
		
		yield return 0;
	}
	
	
	IEnumerator waitEffectSpell2()
	{
		
		// For Spell02 length L: A at L/6, B at L/3, _SpellO2E and C at 7L/12, all off at 13L/12;
		// for L = 1.2 s that is 0.2, 0.4, 0.7 and 1.3 s.
		yield return new WaitForSeconds(_anim["Spell02"].length/6);
		//hieu ung
		_EffectSpell2A.SetActive(false);
		_EffectSpell2A.SetActive(true);
		
		
		_SpellO2.SetActive(true);
		
		yield return new WaitForSeconds(_anim["Spell02"].length/6);
		
		_SpellO2.SetActive(false);
		
		_SpellO2.SetActive(true);
		
		_EffectSpell2B.SetActive(false);
		_EffectSpell2B.SetActive(true);
		
		yield return new WaitForSeconds(_anim["Spell02"].length/4);




		_SpellO2E.SetActive(false);
		
		_SpellO2E.SetActive(true);
		_EffectSpell2C.SetActive(false);
		_EffectSpell2C.SetActive(true);
		
		yield return new WaitForSeconds(_anim["Spell02"].length/6);
		yield return new WaitForSeconds(_anim["Spell02"].length/6);
		yield return new WaitForSeconds(_anim["Spell02"].length/6);

		//hieu ung boom
		_SpellO2.SetActive(false);
		_SpellO2E.SetActive(false);
		
		_EffectSpell2A.SetActive(false);
		_EffectSpell2B.SetActive(false);
		_EffectSpell2C.SetActive(false);
		
		
		yield return 0;
	}





	IEnumerator waitAnimSpell3()
	{
		_uutien1 =1;
		_joy.flagStop = 1;
		
		yield return new WaitForSeconds(_anim["Spell05"].length);
		
		_uutien1 =0;
		_joy.flagStop = 0;
		_anim.CrossFade("idle",0f);
		_statePlayer  = statePlayer.Idle;
		
		yield return 0;
	}
	
	
	IEnumerator waitEffectSpell3()
	{
		
		yield return new WaitForSeconds(_anim["Spell05"].length/6);
		//hieu ung
		_EffectSpell3A.SetActive(false);
		_EffectSpell3A.SetActive(true);
		
		
		_SpellO3E.SetActive(true);

		// Heals 100 at L/6, capped at HPMax, e.g. HP 950 of 1000 becomes 1000; the effect then
		// stays until 2L/3.
		HP += 100;
		if(HP > HPMax)
		{
			HP = HPMax;
		}
		UpdateViewHP();

		yield return new WaitForSeconds(_anim["Spell05"].length/6);
		yield return new WaitForSeconds(_anim["Spell05"].length/6);
		yield return new WaitForSeconds(_anim["Spell05"].length/6);




		_SpellO3E.SetActive(false);
		
		
		_EffectSpell3A.SetActive(false);
		

		
		
		yield return 0;
	}




	IEnumerator waitAnimAttact()
	{
		// Unlike the other action coroutines, this one neither takes the lock nor calls
		// CheckReset; SetStatePlayer has already set _uutien1.
		yield return new WaitForSeconds(_anim["Attack2"].length);

		_uutien1 =0;
		_joy.flagStop = 0;
		_anim.CrossFade("idle",0f);
		_statePlayer  = statePlayer.Idle;
		
		yield return 0;
	}
	
	/// <summary>
	/// True when no action holds the lock; _uutien2 is not checked here.
	/// </summary>
	public bool ISDOWN()
	{
		if(_uutien1 == 0)
		{
			return true;
		}
		return false;
	}




	void OnTriggerEnter(Collider other)
	{
		// Pickups are ignored once HP has reached 0.
		if(HP > 0)
		{
			// Each CitemNN tag removes the pickup and passes weapon number NN to the weapon
			// manager and the attack button; items 03, 05 and 07 give 20 uses, the others 10.
			if(other.tag == "Citem01")
			{
				Destroy(other.gameObject);
				_managerVukhiS.OnVukhi(1);
				_buttonAttackBasic._trangthai = 1;
				_buttonAttackBasic._soluongSkill = 10;
				_buttonAttackBasic.UpdateViewsoluongSkill();

				
			}

			if(other.tag == "Citem02")
			{
				Destroy(other.gameObject);
				_managerVukhiS.OnVukhi(2);
				_buttonAttackBasic._trangthai = 2;
				_buttonAttackBasic._soluongSkill = 10;
				_buttonAttackBasic.UpdateViewsoluongSkill();
				
			}

			if(other.tag == "Citem03")
			{
				Destroy(other.gameObject);
				_managerVukhiS.OnVukhi(3);
				_buttonAttackBasic._trangthai = 3;
				_buttonAttackBasic._soluongSkill = 20;
				_buttonAttackBasic.UpdateViewsoluongSkill();
				
			}

			if(other.tag == "Citem04")
			{
				Destroy(other.gameObject);
				_managerVukhiS.OnVukhi(4);
				_buttonAttackBasic._trangthai = 4;
				_buttonAttackBasic._soluongSkill = 10;
				_buttonAttackBasic.UpdateViewsoluongSkill();
				
			}

			if(other.tag == "Citem05")
			{
				Destroy(other.gameObject);
				_managerVukhiS.OnVukhi(5);
				_buttonAttackBasic._trangthai = 5;
				_buttonAttackBasic._soluongSkill = 20;
				_buttonAttackBasic.UpdateViewsoluongSkill();
				
			}

			if(other.tag == "Citem06")
			{
				Destroy(other.gameObject);
				_managerVukhiS.OnVukhi(6);
				_buttonAttackBasic._trangthai = 6;
				_buttonAttackBasic._soluongSkill = 10;
				_buttonAttackBasic.UpdateViewsoluongSkill();
				
			}

			if(other.tag == "Citem07")
			{
				Destroy(other.gameObject);
				_managerVukhiS.OnVukhi(7);
				_buttonAttackBasic._trangthai = 7;
				_buttonAttackBasic._soluongSkill = 20;
				_buttonAttackBasic.UpdateViewsoluongSkill();
				
			}
		}
	}

	public void ResetVukhi()
	{
		// Delegates to _managerVukhiS; nothing in this class changes.
		_managerVukhiS.OFFALL();
	}

}

/*
 * Drives one melee enemy. It chases the object named Player and bites it when close. It takes
 * damage from tagged trigger colliders. On death it may drop a weapon, adds a point, shifts along
 * z and respawns at full HP. Awake reads saved upgrade levels into spell damage and caches scene
 * references, and OnEnable and NEWObject start the CoUpdate loop, which runs while HP is above
 * zero. flagStop pauses chasing during hit reactions and death, and the HPBarM component is
 * updated with HP as it changes.
 */
using UnityEngine;
using System.Collections;

public class MONSTER : MonoBehaviour {
	public GameObject _soundRecieve;
	public GameObject _soundAttack;
	public effectReceive _effectReceive;
	private PointManagerSum _pointmanagerSum;
	private Animation _anim;
	public int _rsavevitri;
	private bool biBan;
	public float HP = 500f;
	public float maxHP = 1000f;
	public float TocdoDiChuyen = 300f;
	public float KhoangCachActtack = 10f;
	public float _DAMAGE=20f;
	public float _DamPlayer=50;
	public float _SpellPlayer=400;
	public GameObject[] _vukhis;

	#region DAMAGE PLAYER//////////////////////////////////
	private float _damAttack;
	private float _damSpell1;
	private float _damSpell2;
	private float _damSpell3;
//DAME VUKHI
	private float _weapon1;
	private float _weapon2;
	private float _weapon3;
	private float _weapon4;
	private float _weapon5;
	private float _weapon6;
	#endregion
	private bool isStopTime;
	private GameObject playerO;
	private Player playerC;
	private GameObject bodyO;
	private HPBarM _HPBar;
	private ManagerScore _viewscore;
	// Use this for initialization
	void Awake () {
	
		// Must run before SetWeaponGame: it assigns _DamPlayer outright and the weapon bonus is
		// added on top, so DAMLEVEL 2 with WEAPONSELECT 3 gives 110 + 150 = 260.
		SetLevelGame ();


		SetWeaponGame ();

		// Requires a child named BODY, a scene object named Player with a Player component, an
		// object tagged ViewScore and an HPBarM on this object; a missing one throws here.
		bodyO = transform.FindChild ("BODY").gameObject;
		playerO = GameObject.Find ("Player");
		playerC =  playerO.GetComponent<Player>();	
		_viewscore = GameObject.FindGameObjectWithTag("ViewScore").GetComponent<ManagerScore>();
		_anim = GetComponentInChildren<Animation>();
		_HPBar = GetComponent<HPBarM> ();
		_HPBar.maxHP = maxHP;
		_HPBar.HP = HP;

	}
	void SetWeaponGame ()
	{

			// Each WEAPONSELECT step from 1 to 6 adds 50 to spell damage: 3 gives 50 + 150 = 200.
			// Any other value, including an unset key, keeps the base damage.
			var _selectpoint = PlayerPrefs.GetFloat ("WEAPONSELECT");
		if (_selectpoint == 1) {
				_DamPlayer += 50f;
		} else
		if (_selectpoint == 2) {
				_DamPlayer += 100f;
		} else
		if (_selectpoint == 3) {
				_DamPlayer += 150f;
		} else
		if (_selectpoint == 4) {
				_DamPlayer += 200f;
		} else
		if (_selectpoint == 5) {
				_DamPlayer += 250f;
		} else
		if (_selectpoint == 6) {
				_DamPlayer += 300f;
		} 
	}
	void SetLevelGame ()
	{
		float _damLevel = PlayerPrefs.GetFloat("DAMLEVEL");
		// An unset DAMLEVEL reads as 0; values above 5 match no branch and keep the inspector
		// values.
		if(_damLevel ==0){
			_DamPlayer = 50;
		}else if(_damLevel ==1){
			_DamPlayer = 80;
			_SpellPlayer = 450;
		}else if(_damLevel ==2){
			_DamPlayer = 110;
			_SpellPlayer = 500;
		}else if(_damLevel ==3){
			_DamPlayer = 140;
			_SpellPlayer = 550;
		}else if(_damLevel ==4){
			_DamPlayer = 170;
			_SpellPlayer = 600;
		}else if(_damLevel ==5){
			_DamPlayer = 200;
			_SpellPlayer = 700;
		}
	}
	// Update is called once per frame
	void Update () {
	}
	void OnEnable ()
	{
		flagStop = true;
		biBan = false;
		HP=maxHP;
		_HPBar.HP = HP;
		// Tweening to the current position leaves an iTween component on the object, which the
		// stop-time branch of CoUpdate disables.
		iTween.MoveTo(this.gameObject, iTween.Hash("position",transform.position,"speed",TocdoDiChuyen/50f,"easeType",iTween.EaseType.linear));
		NEWObject ();
		StartCoroutine(CoUpdate());
	}
	private bool flagStop ;
	private IEnumerator CoUpdate()
	{
		// Polls about every 0.1 s and ends once HP reaches zero; death handling restarts it
		// through NEWObject.
		while(HP>0)
		{


			if(isStopTime )
			{
				GetComponent<iTween>().enabled=false;
				_anim.Play("stoptime");
				yield return new WaitForSeconds(8);
				isStopTime=false;	
			}else
			{
				//GO TIEN
				if(!flagStop)
				{
					// Uses its own height so it turns only around the vertical axis.
					transform.LookAt(new  Vector3(playerO.transform.position.x,transform.position.y,playerO.transform.position.z));
					bool canAttack = playerC.HP > 0;
					if(CanSeeTarget() && canAttack)
					{
						if(Vector3.Distance(transform.position,playerO.transform.position)<KhoangCachActtack)
						{
							// Halts the running tween so the enemy stays in place while biting;
							// the loop then waits a full attack clip before deciding again.
							if(GetComponent<iTween>()!=null)GetComponent<iTween>().enabled=false;
							BITE();	
							yield return new WaitForSeconds(_anim["attack1"].length);
						}else
						{
							Runs();	
						}
					}
					
				}
				yield return new WaitForSeconds(0.1f);
				yield return 0;
			}
		}
		
	}
	private bool CanSeeTarget()
	{
		return true;
	}
	/// <summary>
	/// chạy bằng itween, có sửa huong
	/// </summary>
	void Runs()
	{
		_anim.CrossFade("run");
		// Speed is TocdoDiChuyen / 50 units per second, 6 with the default 300, and each call
		// retargets the tween to the player's current position.
		iTween.MoveTo(this.gameObject, iTween.Hash("position",playerO.transform.position,"speed",TocdoDiChuyen/50f,"easeType",iTween.EaseType.linear));
	}
	void BITE()
	{
		// Checking the playing clip keeps repeated calls during one bite from stacking extra hits.
		if(!_anim.IsPlaying("attack1"))
		{
		_anim.CrossFade("attack1",0);
		_soundAttack.SetActive(true);
		StartCoroutine(waitBITE());
		}
	}
	IEnumerator waitBITE()
	{
		// Damage lands halfway through the clip if the enemy is still alive. For a 1.2 s clip the
		// hit comes at 0.6 s and the sound stops at 1.2 s.
		yield return new WaitForSeconds(_anim["attack1"].length/2);
		if(HP>0) playerC.TakeDamage(_DAMAGE);
		yield return new WaitForSeconds(_anim["attack1"].length/2);
		_soundAttack.SetActive(false);
	}
	public void Die()
	{

		
	}
	public	void TakeDamage(float dam)
	{
		// Clamps at zero: from HP 100 a 70 hit leaves 30 and a 150 hit leaves 0.
		if(HP-dam<=0f)
		{
			HP=0;
			_HPBar.HP =0f;
			
		}else
		{
			HP =HP> dam ? HP - dam : 0;
			_HPBar.HP =HP;
		}
	}
	public void Died()
	{
	
		CreateVuKhi();
		_anim.CrossFade("died",2);
		flagStop=true;
		if(GetComponent<iTween>()!=null)GetComponent<iTween>().enabled=false;
		// The drop and death clip start at once; waitdiedpoint scores, waits for the clip to
		// finish and then respawns.
		StartCoroutine(waitdiedpoint());
	
	}
	void CreateVuKhi()
	{
		var _idvukhi = -1;
		// The int overload excludes 201, so rand is 0..200: 0..160 (161 of 201 values) drops
		// nothing, and indices 0 to 6 get 9, 7, 6, 6, 5, 4 and 3 values, so _vukhis needs at least
		// seven entries.
		var rand = Random.Range(0, 201);

		if (rand <=160) {

			_idvukhi=-1;
		} else if (rand < 170) {
			_idvukhi=0;

		} else if (rand < 177 ) {
			_idvukhi=1;

		} else if (rand < 183 ) {
			_idvukhi=2;

		} else if (rand < 189) {
			_idvukhi=3;

		} else if (rand < 194) {
			_idvukhi=4;

		} else if (rand < 198) {
			_idvukhi=5;

		} else	{
			_idvukhi=6;
		}

		Vector3 _vitri;
		// The drop lands 2 units toward smaller x when x is above 2, otherwise 2 units toward
		// larger x.
		if(	transform.position.x>2)
		{
			_vitri = new Vector3(transform.position.x - 2, transform.position.y, transform.position.z );
		}else 
		if(	transform.position.x<-4)
		{
			_vitri = new Vector3(transform.position.x + 2, transform.position.y, transform.position.z );
		}else
		{
			_vitri = new Vector3(transform.position.x + 2, transform.position.y, transform.position.z );
		}


		if (_idvukhi>-1	) {
			
			Instantiate (_vukhis [_idvukhi], _vitri, Quaternion.identity);
		}
	}
	IEnumerator waitdiedpoint()
	{
		_viewscore.AddScore();

		_HPBar.enabled=false;
		yield return new WaitForSeconds(_anim["died"].length);
		var rand	=Random.Range(0,2);

		// Beyond 30 on either side of z the enemy moves 15 back toward the centre; inside that
		// band a coin flip picks the direction.
		if(transform.position.z<-30)
		{
			transform.position = new Vector3(transform.position.x, transform.position.y, transform.position.z +15);
		}else
		if(transform.position.z>30)
		{
			transform.position = new Vector3(transform.position.x, transform.position.y, transform.position.z -15);
		}else
		if(rand==0)
		{
			transform.position = new Vector3(transform.position.x, transform.position.y, transform.position.z+15);
		} else
			transform.position = new Vector3(transform.position.x, transform.position.y, transform.position.z-15);

		_anim.Play("idle");
		NEWObject();

		yield return 0;
		
	}
	IEnumerator waitdied()
	{

		_viewscore.AddScore();
		yield return new WaitForSeconds(_anim["died"].length);

		_pointmanagerSum.ResetVitri(_rsavevitri);
		transform.position = _pointmanagerSum.GetPoint().position;
		_rsavevitri= _pointmanagerSum.GetViTri();
		
		_anim.Play("idle");

		_HPBar.enabled=false;
		yield return 0;

	}
	/// <summary>
	/// Respawns the new object.
	/// </summary>
	public void NEWObject ()
	{
		// Shows the bar again, restores full HP and clears flagStop so CoUpdate resumes chasing.
		_HPBar.enabled=true;

		
		HP=maxHP;
		_HPBar.HP =HP;
		
		 
		
		flagStop=false;
		StartCoroutine(CoUpdate());
	}
	#region TRỪ MÁU LOAI 2
	public	void TakeDamageHEAD(float dam)
	{
		
	}
	IEnumerator khunglongdie_(GameObject uiGo)
	{
		yield return 0;
	}
	IEnumerator Bidanh()
	{

		// Runs after TakeDamage, so HP already includes the hit: a surviving enemy plays the
		// receive reaction with chasing paused for the clip, and a killing blow goes to Died.
		if(HP>0)
		{
			_effectReceive.ONRECEIVER();	
			_soundRecieve.SetActive(true);	
			_anim.CrossFade("receive");
			flagStop = true;
			yield return new WaitForSeconds( _anim["receive"].length);
			flagStop = false;
			_soundRecieve.SetActive(false);		
		}else
		{
			Died ();
		}
	}
	#endregion
	void OnTriggerEnter(Collider other)
	{
		// Hits are ignored once HP is zero, until NEWObject restores it.
		if(HP>0)
		{

		// Each matched tag applies its damage and then Bidanh; the attack1 and item tags also call
		// playerC.flagAttack1, while the spell tags do not.
		if(other.tag =="attack1")
		{
			playerC.flagAttack1();	
			TakeDamage(70f);
			StartCoroutine(Bidanh());
		}
		//DAMAGE VU KHI/////////////////////////
		if(other.tag =="item01")
		{
			playerC.flagAttack1();	
			TakeDamage(300f);
			StartCoroutine(Bidanh());
		}
		if(other.tag =="item02")
		{
			playerC.flagAttack1();	
			TakeDamage(400f);
			StartCoroutine(Bidanh());
		}
		if(other.tag =="item03")
		{
			playerC.flagAttack1();	
			TakeDamage(400f);
			StartCoroutine(Bidanh());
		}
		if(other.tag =="item04")
		{
			playerC.flagAttack1();	
			TakeDamage(500f);
			StartCoroutine(Bidanh());
		}
		if(other.tag =="item05")
		{
			playerC.flagAttack1();	
			TakeDamage(500f);
			StartCoroutine(Bidanh());
		}
		if(other.tag =="item06")
		{
			playerC.flagAttack1();	
			TakeDamage(1000f);
			StartCoroutine(Bidanh());
		}
		if(other.tag =="item07")
		{
			playerC.flagAttack1();	
			TakeDamage(1000f);
			StartCoroutine(Bidanh());
		}
		//DAMAGE SPELL PLAYER/////////////////////
		else
		if(other.tag =="CSpell1")
		{
			// Spell damage comes from _DamPlayer as set in Awake; the upgraded E variants add 50,
			// while CSpell3E deals a flat 50.
			TakeDamage(_DamPlayer);
			StartCoroutine(Bidanh());
		}else	
		//SPELLL NÂNG CẤP
		if(other.tag =="CSpell1E")
		{
			TakeDamage(_DamPlayer+50);
			StartCoroutine(Bidanh());
		}else	
		if(other.tag =="CSpell2")
		{
			TakeDamage(_DamPlayer);
			StartCoroutine(Bidanh());
		}else
			//SPELLL NÂNG CẤP
		if(other.tag =="CSpell2E")
		{
			TakeDamage(_DamPlayer+50);
			StartCoroutine(Bidanh());
		}else
		if(other.tag =="CSpell3E")
		{
			TakeDamage(50f);
			StartCoroutine(Bidanh());


		}
		}
	}

}

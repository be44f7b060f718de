/*
 * Runs a boss enemy. Awake derives the damage each player hit deals from saved DAMLEVEL and
 * WEAPONSELECT, and links the HP bar and score view. OnEnable refills HP and starts CoUpdate,
 * which every 0.1 s faces the player and either chases via iTween or, within KhoangCachActtack,
 * casts the spell. flagStop is shared by the loop, the spell, the hit reaction and death, and
 * blocks all action while true. Tagged trigger hits lower HP and start Bidanh, which plays the hit
 * reaction or, at 0 HP, Died, which adds score; NEWObject revives the boss.
 */
using UnityEngine;
using System.Collections;

public class BOSS : MonoBehaviour {

	public int _rsavevitri;
	
	public GameObject _effect;
	public GameObject _soundSkillBOSS;

    bool biBan;

	
    float _damLevel;
    public float HP = 500f;
    public float maxHP = 1000f;
	
    public float TocdoDiChuyen = 300f;
    public float KhoangCachActtack = 10f;
    public float _DAMAGE = 20f;
    public float _DamPlayer = 50f;
	public float _SpellPlayer = 400f;
	
    GameObject playerO;
    Player playerC;
    GameObject bodyO;
	
	Animation _anim;
	
	private bool isStopTime;
	
	private bool flagStop;
	
	private HPBarBOSS _HPBarBOSS;
	
	private ManagerScoreBOSS _viewscore;
	
	
	private bool isAttact;
	
	// Use this for initialization
	void Awake () 
	{
		// Sets _DamPlayer from the damage level, then adds the weapon bonus, before any other setup.
		SetLevelGame();
		SetWeaponGame();
		bodyO = transform.FindChild("BODY").gameObject;
		
		playerO = GameObject.Find("Player");
		playerC = playerO.GetComponent<Player>();
		
		_viewscore = GameObject.FindGameObjectWithTag("ViewScore").GetComponent<ManagerScoreBOSS>();
		
        _anim = GetComponentInChildren<Animation>();
		
		_HPBarBOSS = GetComponent<HPBarBOSS>();
		// The bar keeps its own HP copy, so every change to HP here is followed by setting
		// _HPBarBOSS.HP.
		_HPBarBOSS.maxHP = maxHP;
		_HPBarBOSS.HP = HP;
		
		
		
	}
	
   
    /// <summary>
    /// Example: DAMLEVEL 2 gives _DamPlayer 110 and _SpellPlayer 500, and WEAPONSELECT 3 then adds
    /// 150 for 260. Level 0, which a missing key also returns, gives 50 and leaves _SpellPlayer at
    /// 400.
    /// </summary>
    void SetLevelGame(){
        _damLevel = PlayerPrefs.GetFloat("DAMLEVEL");
        // So sánh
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
	
	
	// Use this for initialization
	void Start () {
	
		
	}
	
	void SetWeaponGame(){
		float _weaponselect = PlayerPrefs.GetFloat("WEAPONSELECT");
		if(_weaponselect == 1){
			_DamPlayer = _DamPlayer + 50;
		}else if(_weaponselect == 2){
			_DamPlayer = _DamPlayer + 100;
		}
		else if(_weaponselect == 3){
			_DamPlayer = _DamPlayer + 150;
		}
		else if(_weaponselect == 4){
			_DamPlayer = _DamPlayer + 200;
		}
		else if(_weaponselect == 5){
			_DamPlayer = _DamPlayer + 250;
		}
		else if(_weaponselect == 6){
			_DamPlayer = _DamPlayer + 300;
		}
	}
	
	// Update is called once per frame
	void Update () {
    }
	
	
	 void OnEnable(){
        // flagStop starts true, so the new loop does not chase or attack until NEWObject, waitBITE
        // or a finished hit reaction clears it.
        flagStop = true;
        biBan = false;
        HP =maxHP;
        _HPBarBOSS.HP = HP;
        StartCoroutine(CoUpdate());
        
    }
    
	IEnumerator CoUpdate () {
       // The loop exits once HP reaches 0; NEWObject starts a new one after revival.
       while(HP > 0){
				if (isStopTime == true) {
					GetComponent<iTween>().enabled = false;
					yield return new WaitForSeconds(8);
					isStopTime = false;
				}
			else
			{
				
                
                if(! flagStop){
					transform.LookAt(new Vector3(playerO.transform.position.x, transform.position.y,playerO.transform.position.z));

                    bool canAttack = playerC.HP > 0;
                    // AND
                    if (CanSeeTarget() && canAttack) {
						
							// Inside attack range the boss stops its iTween move and casts;
							// outside it, it keeps chasing.
							if (Vector3.Distance(transform.position, playerO.transform.position) < KhoangCachActtack) {
							if(GetComponent<iTween>() != null){
                            	GetComponent<iTween>().enabled = false;
							}
                            BITE();
                            // Waiting for the whole spell clip keeps the loop from issuing another
                            // attack while one is still playing.
                            yield return new WaitForSeconds(_anim["spell"].length);
							
							

							}
							else {
								// RUNS
								Runs();
							}
							
                    }
                }
				
                yield return new WaitForSeconds(0.1f);
                yield return 0;
            }
        }
    }
	
	
	
	 bool CanSeeTarget () {
        return true;
    }
	
	
    void Runs(){
		
		_anim.CrossFade("walk"); 
        // Retargets to the player's current position on each tick; with the default TocdoDiChuyen
        // of 300 the speed is 300/50 = 6.
        iTween.MoveTo (gameObject, iTween.Hash (
                        "position", playerO.transform.position,
                        "speed", TocdoDiChuyen/50,
                        "easeType", iTween.EaseType.linear
                        ));
		
		
	}
	
	void BITE(){
		// CAn mau
		if (!_anim.IsPlaying("spell")) {
			_anim.CrossFade("spell",0); 
			flagStop = true;
			
			// Turning the effect off and on again restarts it even if it is still active from the
			// last cast.
			_effect.SetActive(false);
			_effect.SetActive(true);
			_soundSkillBOSS.SetActive(true);
			
			StartCoroutine(waitBITE());
		}
		
	}
    
	/// <summary>
	/// Damage lands halfway through the spell clip if the boss is still alive, and the boss may
	/// move again only at its end.
	/// </summary>
	IEnumerator waitBITE(){
		yield return new WaitForSeconds(_anim["spell"].length/2);
		if(HP > 0) playerC.TakeDamage(_DAMAGE);
		yield return new WaitForSeconds(_anim["spell"].length/2);
		flagStop = false;
		
		_soundSkillBOSS.SetActive(false);
		
	}
	
    public void Die () {
    }
	
	public void TakeDamage (float dam) {
        
        
        // Clamps at 0 instead of going negative: HP 120 hit for 260 ends at 0. Death itself is
        // started by Bidanh, not here.
        if(HP - dam <=0){
            HP = 0;
            // Thanh maú
            _HPBarBOSS.HP = 0;
            
        }else{
            
            
                HP = HP <= dam ? 0 : HP - dam;
                
                // Thanh maú
				_HPBarBOSS.HP = HP;
        }
	}
	
	// Died Lan 1
	public void Died(){

        // DIED Animation
		_anim.CrossFade("died",2);	
		flagStop = true;
		
		if(GetComponent<iTween>() != null){
		   GetComponent<iTween>().enabled = false;
		}
		
		StartCoroutine(waitdied());
		
		
		
		
	}
	
	IEnumerator waitdied(){
			
			// Score is added when the death starts, not after the clip ends.
			_viewscore.AddScore();
			yield return new WaitForSeconds(_anim["died"].length);
			_anim.Play("idle");
		
			// The bar stays disabled until NEWObject turns it on again.
			_HPBarBOSS.enabled = false;	
			yield return 0;
			
	}
	
	// DIE LAN 2
	public void NEWObject(){
		
		// When called after a death, the earlier CoUpdate has already exited at HP 0, so only the
		// new loop runs.
		_HPBarBOSS.enabled = true;
		HP =maxHP;
		_HPBarBOSS.HP = HP;
		
		flagStop = false;
		StartCoroutine(CoUpdate());
		
	}
	
	
	
	
	 public void TakeDamageHEAD (float dam) {

    }
	
	
	
	IEnumerator khunglongdie_(GameObject uiGo){
		
		yield return 0;
		
	}
	
	IEnumerator Bidanh(){
		// HP is checked after TakeDamage has run, so the hit that brings it to 0 leads to Died.
		if (HP > 0) {
			if(! flagStop){
				// Animation dang danh
				_anim.CrossFade("receive"); 
				 flagStop = true;
				yield return new WaitForSeconds(_anim["receive"].length);
				flagStop = false;
			}
			
		}else{
			Died();
		}
		
		
	}
	
	void OnTriggerEnter(Collider other) {
		
		// Hits on a boss already at 0 HP are ignored, so Died runs once for each killing hit.
		if(HP > 0){
			if (other.tag =="attack1") {
				TakeDamage(_DamPlayer);
				
				StartCoroutine(Bidanh());
				
			}
			else if (other.tag =="CSpell1") {
				TakeDamage(_DamPlayer);
				
				StartCoroutine(Bidanh());
				
				
			}
			else if (other.tag =="CSpell1E") {
				// E-tagged spells add 50 to the level damage, while CSpell3E always deals a flat
				// 50.
				TakeDamage(_DamPlayer+50);
				
				StartCoroutine(Bidanh());
				
				
			}
			else if (other.tag =="CSpell2") {
				TakeDamage(_DamPlayer);
				
				StartCoroutine(Bidanh());
				
				
			}
			else if (other.tag =="CSpell2E") {
				TakeDamage(_DamPlayer+50);
				
				StartCoroutine(Bidanh());
				
				
			}
			else if (other.tag =="CSpell3E") {
				TakeDamage(50f);
				
				StartCoroutine(Bidanh());
				
				
			}	
			
		}
		
		
		
		
    }
	
}

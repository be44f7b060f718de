/*
 * Gates the player's basic attack behind a cooldown drawn on this button's image. When the player
 * reports ISDOWN, DOWNButtonCowndown fires P_ATTACK1, disables the ETCButton and starts AttackF,
 * which refills the image and then re-enables the button. _flagDown stays 1 for the whole refill,
 * so presses during it only dim the image. DOWNButtonCowndownSET runs the same refill with a
 * caller-given time and no attack.
 */
using UnityEngine;
using System.Collections;

public class AttackButton : MonoBehaviour {
	
	private GameObject _playerO;
	private Player	 _playerC;

	private ETCButton _etcbutton;
	private UnityEngine.UI.Image g;
	
	private int _flagDown;
	private float _i;
	private float _timecount;
	
	private int _combo;
	
	public float _coundown = 1f;
	
	private float _damAttack;
	
	private int _flagBegin;

	public GameObject _AttackComboO;
	private int _flagTrung;
	// Use this for initialization
	void Start () {
		
		_etcbutton = GetComponent<ETCButton>();
		_playerO = GameObject.FindGameObjectWithTag("Player");
        _playerC = _playerO.GetComponent<Player>();
		
		g = GetComponent<UnityEngine.UI.Image>();
		
		SetAttackDAM();
		
	}
	public void AttackBasic(){
		_playerC.P_ATTACK1();
	}
	
	/// <summary>
	/// Saved ATTACKLEVEL 1 to 5 maps to 5.5, 5, 4.5, 4 and 1.7; any other value, including the 0
	/// that a missing key returns, keeps the inspector _coundown.
	/// </summary>
	public void SetAttackDAM(){
		_damAttack = PlayerPrefs.GetFloat("ATTACKLEVEL");
		if(_damAttack == 1){
			_coundown = 5.5f;
		}else if(_damAttack == 2){
			_coundown = 5f;
		}else if(_damAttack == 3){
			_coundown = 4.5f;
		}else if(_damAttack == 4){
			_coundown = 4f;
		}else if(_damAttack == 5){
			_coundown = 1.7f;
		}
		
			
	}
	
	public void DOWNButtonCowndown(){
		if(_playerC.ISDOWN()){
			g.color = new Color(255,255,255,0.5f);
			if(_flagDown == 0){
				_playerC.P_ATTACK1();
				_etcbutton.activated = false;
				_i = 0;
				StartCoroutine(AttackF());
			}
		}
	}
	
	
	IEnumerator AttackF () {
		_flagDown = 1;
		// About 50 steps of 0.01, each waiting _coundown*0.01 s, so the refill takes roughly half
		// of _coundown: level 4 gives about 2 s, with fillAmount rising from 0.02 to about 1.
		while(_i < 0.5f) {
			g.color = new Color(255,255,255,0.5f);
			_i += 0.01f;
			g.fillAmount = _i *2;
			yield return new WaitForSeconds(_coundown*0.01f);
		}
		g.color = new Color(255,255,255,1f);
		_etcbutton.activated = true;
		// Cleared only after the button is re-enabled, so the next press can start a fresh refill.
		_flagDown = 0;
		yield return 0;
	}
	
	
	
	public void DOWNButtonCowndownSET(float _time){
		if(_flagDown == 0){
			g.color = new Color(255,255,255,0.5f);
			_etcbutton.activated = false;
			_i = 0;
			StartCoroutine(AttackFSET(_time));
		}
	}
	
	
	IEnumerator AttackFSET (float _time) {
		_flagDown = 1;
		while(_i < 0.5f) {
			g.color = new Color(255,255,255,0.5f);
			_i += 0.01f;
			g.fillAmount = _i *2;
			yield return new WaitForSeconds(_time*0.01f);
		}
		g.color = new Color(255,255,255,1f);
		_etcbutton.activated = true;
		_flagDown = 0;
		yield return 0;
	}
	
}

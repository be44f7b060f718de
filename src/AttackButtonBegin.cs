/*
 * Works like the level cooldown button, with the same _flagDown gate and the same refill
 * coroutines, but SetAttackDAM sets nothing, so the refill time comes only from the inspector
 * _coundown.
 */
using UnityEngine;
using System.Collections;

public class AttackButtonBegin : MonoBehaviour {
	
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
	
	
	/// <summary>
	/// Left empty so Start never changes _coundown; at the default 1, the refill after an attack
	/// takes about 0.5 s.
	/// </summary>
	public void SetAttackDAM(){
			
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
		while(_i < 0.5f) {
			g.color = new Color(255,255,255,0.5f);
			_i += 0.01f;
			g.fillAmount = _i *2;
			yield return new WaitForSeconds(_coundown*0.01f);
		}
		g.color = new Color(255,255,255,1f);
		_etcbutton.activated = true;
		_flagDown = 0;
		yield return 0;
	}
	
	
	
	public void DOWNButtonCowndownSET(float _time){
		// Starting only when _flagDown is 0 keeps two coroutines from advancing the shared _i
		// together; here the timing comes from _time, so 3 gives about 1.5 s.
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
		// Reset last, so a new refill can start only once the button is active again.
		_flagDown = 0;
		yield return 0;
	}
	
}

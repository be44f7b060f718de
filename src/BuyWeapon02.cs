using UnityEngine;

/// <summary>
/// Shop button for the second weapon. _Weapon02 holds the WEAPON02 flag, and MYGOLD is the
/// shared saved gold.
/// </summary>
public class BuyWeapon02 : MonoBehaviour {


	public UILabel _lb;
	public MyGold _mygoldView;
	public float _goldUdpate = 500f;
	
	private float _Weapon02;
	private float _mygold;

	public GameObject _msg;

	public GameObject _buttonON;

	public GameObject _OFF;
	
	
	// Use this for initialization
	void Start () {
		_Weapon02 = PlayerPrefs.GetFloat("WEAPON02");
		_mygold = PlayerPrefs.GetFloat("MYGOLD");
		
		LoadGoldUpdate();
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	/// <summary>
	/// If the weapon is already owned, show the owned button and hide this button and _OFF.
	/// </summary>
	void LoadGoldUpdate(){
		if(_Weapon02 == 1){
			_buttonON.SetActive(true);
			gameObject.SetActive(false);
			_OFF.SetActive(false);
		}
	}

	public void BUY(){
		// Cap nhat mua
		_mygold = PlayerPrefs.GetFloat("MYGOLD");
		// Prefs are reread so gold spent at other shop buttons counts. Exact gold passes the
		// check: 500 − 500 = 0.
		_Weapon02 = PlayerPrefs.GetFloat("WEAPON02");
		if(_mygold - _goldUdpate >=0){
			
			PlayerPrefs.SetFloat("WEAPON02",1);
			
			_mygold -= _goldUdpate;
			
			PlayerPrefs.SetFloat("MYGOLD",_mygold);
			
			_mygoldView.UpdateMyGold();
			

			_buttonON.SetActive(true);
			
			gameObject.SetActive(false);
			
			_OFF.SetActive(false);
			
		}else{
			_msg.SetActive(true);
		}
	
	}
}

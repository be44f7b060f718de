/*
 * Sells one HP level for 500 gold. BUY rereads both values from PlayerPrefs, saves the raised
 * level and the lowered gold, then refreshes the gold view, the HP view and the level label.
 */
using UnityEngine;

public class ButtonUpdateHPUI : MonoBehaviour {
	float _mygold;
	float _levelhp;
	public GameObject _msg;
	public MyGold _mygoldView;
	public HPUI _hpview;
	public UILabel _uiLevel;
	// Use this for initialization
	void Start () {
		_levelhp = PlayerPrefs.GetFloat ("HPLEVEL");
		_uiLevel.text = _levelhp.ToString ();
	}
	
	// Update is called once per frame
	void Update () {
	}
	public void BUY()
	{
		_mygold = PlayerPrefs.GetFloat ("MYGOLD");
		_levelhp = PlayerPrefs.GetFloat ("HPLEVEL");
		// Exactly 500 gold passes, leaving 0; with less, the message object is shown instead.
		if(_mygold-500f>=0f)
		{
			_levelhp++;
			PlayerPrefs.SetFloat("HPLEVEL",_levelhp);
			_mygold-=500f;
			PlayerPrefs.SetFloat("MYGOLD",_mygold);
			_mygoldView.UpdateMyGold();
			_hpview.UpdateView();
			_uiLevel.text = _levelhp.ToString();
		}
		else
		{
			_msg.SetActive(true);
		}


	}
}

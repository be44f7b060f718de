/*
 * Shop entry for the saved ATTACKLEVEL that shows the next price or FULL and spends MYGOLD gold on
 * one level. Start and BUY read both values from PlayerPrefs. LoadGoldUpdate sets the price, the
 * label and the LevelView. A purchase saves the level and the balance before refreshing the views.
 */
using Assets.TorvaTia.Common;
using UnityEngine;

public class UpdateAttack : MonoBehaviour {

    public UILabel _lb;
    public LevelView _levelView;
    public MyGold _mygoldView;

    private float _goldUdpate;

    private float _AttackLevel;
    private float _mygold;

    public GameObject _msg;

    void Start()
    {
		_AttackLevel = PlayerPrefs.GetFloat("ATTACKLEVEL");
		_mygold = PlayerPrefs.GetFloat("MYGOLD");
        LoadGoldUpdate();
    }
	
	void Update ()
	{
       
	}

    private void LoadGoldUpdate()
    {
		// An unset or 0 level is saved as 1, so this entry starts at level one.
		if (_AttackLevel == 0) {
			_AttackLevel = 1;
			PlayerPrefs.SetFloat ("ATTACKLEVEL", _AttackLevel);
		}
        _levelView.UpdateLevelView(_AttackLevel);

        if (_AttackLevel == 1)
        {
            _goldUdpate = 250;
        }
        if (_AttackLevel == 2)
        {
            _goldUdpate = 250;
        }
        if (_AttackLevel == 3)
        {
            _goldUdpate = 250;
        }
        if (_AttackLevel == 4)
        {
            _goldUdpate = 250;
        }
		if (_AttackLevel == 5)
		{
			_goldUdpate = 0;
			_lb.text = "FULL";
		}
        if (_AttackLevel < 5)
        {
            _lb.text = _goldUdpate.ToString() + "$";
        }
    }

    public void BUY()
    {
		_mygold = PlayerPrefs.GetFloat("MYGOLD");
		_AttackLevel = PlayerPrefs.GetFloat("ATTACKLEVEL");
        // The price is worked out again for the level stored now.
        LoadGoldUpdate();
        // At level 5 the price is 0, so this check passes and the inner check ends the call
        // without a message. Gold 300 at level 2 buys level 3 and leaves 50.
        if (_mygold - _goldUdpate >= 0)
        {
            if (_AttackLevel < 5)
            {
                _AttackLevel++;
				PlayerPrefs.SetFloat("ATTACKLEVEL", _AttackLevel);

                _levelView.UpdateLevelView(_AttackLevel);

                _mygold = _mygold - _goldUdpate;
				PlayerPrefs.SetFloat("MYGOLD", _mygold);
                _mygoldView.UpdateMyGold();

                LoadGoldUpdate();
				Debug.Log(PlayerPrefs.GetFloat("ATTACKLEVEL").ToString());
            }
        }
        else
        {
            _msg.SetActive(true);
        }
    }
}

/*
 * Shop entry for the saved HPLEVEL that labels the next upgrade price or FULL and buys one level
 * with MYGOLD gold. BUYHP reloads the level and the gold from PlayerPrefs and recomputes the
 * price. A successful purchase stores both and refreshes HPUI and the MyGold view.
 */
using Assets.TorvaTia.Common;
using UnityEngine;

public class UpdateHPUI : MonoBehaviour
{

    public UILabel _lb;
    public HPUI _hpui;
    public MyGold _mygoldView;

    private float _goldUdpate;

    private float _HPLevel;
    private float _mygold; 

    public GameObject _msg;

    // Use this for initialization
    void Start()
    {
		_HPLevel = PlayerPrefs.GetFloat("HPLEVEL");
		_mygold = PlayerPrefs.GetFloat("MYGOLD");
        LoadGoldUpdate();
    }

    void Update()
    {

    }

    private void LoadGoldUpdate()
    {

        // Levels 0 to 4 cost 500, 1000, 1500, 2000 and 3000; an unset key reads as level 0.
        if (_HPLevel == 0)
        {
            _goldUdpate = 500;
        }
        if (_HPLevel == 1)
        {
            _goldUdpate = 1000;
        }
        if (_HPLevel == 2)
        {
            _goldUdpate = 1500;
        }
        if (_HPLevel == 3)
        {
            _goldUdpate = 2000;
        }
        if (_HPLevel == 4)
        {
            _goldUdpate = 3000;
        }
		if (_HPLevel == 5)
		{
			_goldUdpate = 0;
			_lb.text = "FULL";
		}
        if (_HPLevel < 5)
        {
            _lb.text = _goldUdpate.ToString() + "$";
        }
    }

    public void BUYHP()
    {
		_mygold = PlayerPrefs.GetFloat("MYGOLD");
		_HPLevel = PlayerPrefs.GetFloat("HPLEVEL");
        // The price is worked out again for the level stored now.
        LoadGoldUpdate();
        // Gold 2500 at level 3 pays 2000, leaves 500 and shows 3000$ next. At level 5 the zero
        // price passes here and the inner check ends the call silently.
        if (_mygold - _goldUdpate >= 0)
        {
            if (_HPLevel < 5)
            {
                _HPLevel++;
				PlayerPrefs.SetFloat("HPLEVEL", _HPLevel);
                _hpui.UpdateView();

                _mygold = _mygold - _goldUdpate;
				PlayerPrefs.SetFloat("MYGOLD", _mygold);
                _mygoldView.UpdateMyGold();

                LoadGoldUpdate();
				Debug.Log(PlayerPrefs.GetFloat("HPLEVEL").ToString());
            }
        }
        else
        {
            _msg.SetActive(true);

        }
    }
}

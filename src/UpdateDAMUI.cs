/*
 * Shop entry for the saved DAMLEVEL that shows the next price or FULL and spends MYGOLD gold on
 * one level. BUYDAM rereads both values from PlayerPrefs and recomputes the price. On success it
 * saves the level and the balance and refreshes DAMUI and MyGold.
 */
using Assets.TorvaTia.Common;
using UnityEngine;

public class UpdateDAMUI : MonoBehaviour {

    public UILabel _lb;
    public DAMUI _damui;
    public MyGold _mygoldView;

    private float _goldUdpate;

    private float _DAMLevel;
    private float _mygold; 

    public GameObject _msg;

    void Start()
    {
		_DAMLevel = PlayerPrefs.GetFloat("DAMLEVEL");
		_mygold = PlayerPrefs.GetFloat("MYGOLD");
        LoadGoldUpdate();
    }

    private void LoadGoldUpdate()
    {

        // Prices rise 500, 1000, 1500, 2000, 3000 for levels 0 to 4; an unset key reads as level
        // 0.
        if (_DAMLevel == 0)
        {
            _goldUdpate = 500;
        }
        if (_DAMLevel == 1)
        {
            _goldUdpate = 1000;
        }
        if (_DAMLevel == 2)
        {
            _goldUdpate = 1500;
        }
        if (_DAMLevel == 3)
        {
            _goldUdpate = 2000;
        }
        if (_DAMLevel == 4)
        {
            _goldUdpate = 3000;
        }
		if (_DAMLevel == 5)
		{
			_goldUdpate = 0;
			_lb.text = "FULL";
		}
        if (_DAMLevel < 5)
        {
            _lb.text = _goldUdpate.ToString() + "$";
        }
    }

    public void BUYDAM()
    {
		_mygold = PlayerPrefs.GetFloat("MYGOLD");
		_DAMLevel = PlayerPrefs.GetFloat("DAMLEVEL");
        // The price is worked out again for the level stored now.
        LoadGoldUpdate();
        // Gold 1200 at level 1 pays 1000, leaves 200 and relabels 1500$. At level 5 the price is 0
        // and the inner check stops silently.
        if (_mygold - _goldUdpate >= 0)
        {
            if (_DAMLevel < 5)
            {
                _DAMLevel++;
				PlayerPrefs.SetFloat("DAMLEVEL", _DAMLevel);
                _damui.UpdateView();

                _mygold = _mygold - _goldUdpate;

				PlayerPrefs.SetFloat("MYGOLD", _mygold);

                _mygoldView.UpdateMyGold();

                LoadGoldUpdate();
				Debug.Log(PlayerPrefs.GetFloat("DAMLEVEL").ToString());
            }
        }
        else
        {
            _msg.SetActive(true);

        }
    }
}

/*
 * Shop entry for SPELL3LEVEL, the level Spell3Button turns into a cooldown, which shows the next
 * price or FULL and spends MYGOLD gold on one level. LoadGoldUpdate works from the cached level,
 * so BUY rereads the level and the gold from PlayerPrefs first.
 */
using Assets.TorvaTia.Common;
using UnityEngine;

public class UpdateSpell03 : MonoBehaviour
{
    public UILabel _lb;
    public LevelView _levelView;
    public MyGold _mygoldView;

    private float _goldUdpate;

    private float _SpellLevel;
    private float _mygold;

    public GameObject _msg;

    void Start()
    {
		_SpellLevel = PlayerPrefs.GetFloat("SPELL3LEVEL");
		_mygold = PlayerPrefs.GetFloat("MYGOLD");
        LoadGoldUpdate();
    }

    void Update()
    {

    }

    private void LoadGoldUpdate()
    {
        _levelView.UpdateLevelView(_SpellLevel);

        // Level 0 costs 1000, then levels 1 to 4 cost 500, 1000, 2000 and 3000, and level 5 shows
        // FULL.
        if (_SpellLevel == 0)
        {
            _goldUdpate = 1000;
        }
        if (_SpellLevel == 1)
        {
            _goldUdpate = 500;
        }
        if (_SpellLevel == 2)
        {
            _goldUdpate = 1000;
        }
        if (_SpellLevel == 3)
        {
            _goldUdpate = 2000;
        }
        if (_SpellLevel == 4)
        {
            _goldUdpate = 3000;
        }
		if (_SpellLevel == 5)
		{
			_goldUdpate = 0;
			_lb.text = "FULL";
		}
        if (_SpellLevel < 5)
        {
            _lb.text = _goldUdpate.ToString() + "$";
        }
    }

    public void BUY()
    {
		_mygold = PlayerPrefs.GetFloat("MYGOLD");
		_SpellLevel = PlayerPrefs.GetFloat("SPELL3LEVEL");

        // The price is worked out again for the level stored now.
        LoadGoldUpdate();
        // Gold 3500 at level 4 pays 3000 and leaves 500, and the label turns to FULL. At level 5
        // the zero price passes here and the inner check ends it.
        if (_mygold - _goldUdpate >= 0)
        {
			if (_SpellLevel < 5)
            {
                _SpellLevel++;
				PlayerPrefs.SetFloat("SPELL3LEVEL", _SpellLevel);

                _levelView.UpdateLevelView(_SpellLevel);

                _mygold = _mygold - _goldUdpate;
				PlayerPrefs.SetFloat("MYGOLD", _mygold);
                _mygoldView.UpdateMyGold();

                LoadGoldUpdate();
				Debug.Log(PlayerPrefs.GetFloat("SPELL3LEVEL").ToString());
            }
        }
        else
        {
            _msg.SetActive(true);
        }
    }
}

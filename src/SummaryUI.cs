/*
 * Shows the end-of-round kill count and pays gold for it into the saved MYGOLD total, then
 * refreshes the MyGold display.
 */
using UnityEngine;

using Assets.TorvaTia.Common;

public class SummaryUI : MonoBehaviour
{
    public UILabel _lbKill;
    public UILabel _lbGold;

    public MyGold _mygold;

    private float _NhiemVu;

	// Use this for initialization
	void Start ()
	{
	    _NhiemVu = PlayerPrefs.GetFloat("NHIEMVU");
        _lbKill.text = ManagerScore._score.ToString();

	    float _tmpGoldBonus = 100;
	    float _GoldA;
	        // Each kill pays 10 gold, plus 100 when the score reaches NHIEMVU: score 5 with target
	        // 3 adds 150, shown as 50 + 100. An unset target reads 0, so any score qualifies.
	        if (ManagerScore._score >= _NhiemVu)
	        {
	            _GoldA = 10f*ManagerScore._score;
	            _lbGold.text = _GoldA.ToString() + " + " + _tmpGoldBonus.ToString();
                //luu lai vao bo nho
				float gold = _GoldA + _tmpGoldBonus + PlayerPrefs.GetFloat("MYGOLD");
				PlayerPrefs.SetFloat("MYGOLD", gold);

                _mygold.UpdateMyGold();
	        }
	        else
	        {
	            _GoldA = 10f*ManagerScore._score;
	            _lbGold.text = _GoldA.ToString() + " + 0";
                //luu lai
				float gold = _GoldA +  PlayerPrefs.GetFloat("MYGOLD");
				PlayerPrefs.SetFloat("MYGOLD", gold);
	            _mygold.UpdateMyGold();
	        }
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}

using Assets.TorvaTia.Common;
using UnityEngine;

public class SummaryUIBegin : MonoBehaviour {

    public MyGold _mygold;
	// Use this for initialization
	void Start ()
	{
	    //lan chay dau tien
        PlayerPrefs.SetFloat("CHECKBEGIN", 1);

        //reset nhiem vu quay tro lai 3 su dung cho level 1
	    PlayerPrefs.SetFloat("NHIEMVU", 3);

	    float _tmpGoldBonus = 1000;
	    // Grants 1000 starting gold, added to any gold already saved.
	    float gold = _tmpGoldBonus + PlayerPrefs.GetFloat("MYGOLD");
			PlayerPrefs.SetFloat("MYGOLD", gold);
	    _mygold.UpdateMyGold();
	}
}

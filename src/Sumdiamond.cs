using Assets.TorvaTia.Common;
using UnityEngine;

public class Sumdiamond : MonoBehaviour {
    private float _myDiamond;

    public MyDiamond _mydiamond;

    // Use this for initialization
	void Start ()
	{
	    //nhan thuong su dung 1 qua cho diamond
        _myDiamond =  PlayerPrefs.GetFloat("MYDIAMOND");
        // Each time this object starts it adds one diamond, so enabling it twice pays the reward
        // twice.
        _myDiamond++;
        PlayerPrefs.SetFloat("MYDIAMOND", _myDiamond);
	    // The store is written before the display refreshes, so the view reads the new total.
	    _mydiamond.UpdateMyDiamond();
	}
}

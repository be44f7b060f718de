/*
 * Places this object over the weapon slot saved under WEAPONSELECT, which WeaponSELECT writes as 1
 * to 6 when a slot is picked. Start compares the stored float with each index and copies the
 * matching _WeaponNN position. Any other value, such as the 0 read from an unset key, leaves the
 * object where it is.
 */
using Assets.TorvaTia.Common;
using UnityEngine;

public class SelectLoad : MonoBehaviour {

    public Transform _Weapon01;
    public Transform _Weapon02;
    public Transform _Weapon03;
    public Transform _Weapon04;
    public Transform _Weapon05;
    public Transform _Weapon06;
	
    private float _selectpoint;

	// Use this for initialization
	void Start ()
	{
	    _selectpoint = PlayerPrefs.GetFloat("WEAPONSELECT");
	    if (_selectpoint == 1)
	    {
	        transform.position = _Weapon01.transform.position;
	    } else if (_selectpoint == 2)
	    {
	        transform.position = _Weapon02.transform.position;
	    }
        else if (_selectpoint == 3)
	    {
	        transform.position = _Weapon03.transform.position;
	    }
        else if (_selectpoint == 4)
	    {
	        transform.position = _Weapon04.transform.position;
	    }
        else if (_selectpoint == 5)
	    {
	        transform.position = _Weapon05.transform.position;
	    }
        else if (_selectpoint == 6)
	    {
	        transform.position = _Weapon06.transform.position;
	    }
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}

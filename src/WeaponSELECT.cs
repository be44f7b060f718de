/*
 * Weapon picker in which each SELECTn handler saves its index n, 1 to 6, under WEAPONSELECT and
 * moves the shared _select marker onto this object's parent. SelectLoad reads the same key on
 * Start to restore the marker.
 */
using Assets.TorvaTia.Common;
using UnityEngine;

public class WeaponSELECT : MonoBehaviour {

	public GameObject _select;

	// Use this for initialization
	void Start ()
	{
		
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	public void SELECT1()
	{
		PlayerPrefs.SetFloat("WEAPONSELECT", 1);
	    // The marker goes to the parent, not this object, so this object must have a parent.
	    _select.transform.position = transform.parent.transform.position;
	}
	public void SELECT2()
	{
		PlayerPrefs.SetFloat("WEAPONSELECT", 2);
	    _select.transform.position = transform.parent.transform.position;
	}
	public void SELECT3()
	{
		PlayerPrefs.SetFloat("WEAPONSELECT", 3);
	    _select.transform.position = transform.parent.transform.position;
	}
	public void SELECT4()
	{
		PlayerPrefs.SetFloat("WEAPONSELECT", 4);
	    _select.transform.position = transform.parent.transform.position;
	}
	public void SELECT5()
	{
		PlayerPrefs.SetFloat("WEAPONSELECT", 5);
	    _select.transform.position = transform.parent.transform.position;
	}
	public void SELECT6()
	{
		PlayerPrefs.SetFloat("WEAPONSELECT", 6);
	    _select.transform.position = transform.parent.transform.position;
	}
}

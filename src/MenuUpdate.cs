/*
 * Switches between two menu panels: each public method shows one menu and the opposite off-state
 * object and hides the other pair, so the two calls mirror each other.
 */
using UnityEngine;

public class MenuUpdate : MonoBehaviour {
	public GameObject _OffMenu1;
	public GameObject _OffMenu2;

	public GameObject _Menu1;
	public GameObject _Menu2;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	public void ONUpdateSkill()
	{
		_OffMenu1.SetActive(false);	
		_OffMenu2.SetActive(true);		
		_Menu1.SetActive(true);	
		_Menu2.SetActive(false);
	}
	public void ONBuyWeapon()
	{
		_OffMenu1.SetActive(true);	
		_OffMenu2.SetActive(false);		
		_Menu1.SetActive(false);	
		_Menu2.SetActive(true);
	}
}

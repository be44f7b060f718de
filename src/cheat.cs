/*
 * Writes saved values straight to PlayerPrefs and then asks the gold view to redraw: one method
 * grants gold and diamonds, the other zeroes the listed progress keys.
 */
using UnityEngine;

public class cheat : MonoBehaviour {
	public MyGold _myGoldView;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	public void Cheat(){
		// This overwrites the stored value instead of adding to it, so any current gold becomes
		// exactly 5000.
		PlayerPrefs.SetFloat("MYGOLD",5000);
		PlayerPrefs.SetFloat("MYDIAMOND",10);
		// The view is refreshed after the writes so it shows the new stored values; _myGoldView
		// must be assigned in the scene.
		_myGoldView.UpdateMyGold();
	}
	/// <summary>
	/// Zeroes every saved progress key.
	/// </summary>
	public void Reset(){
		PlayerPrefs.SetFloat("HPLEVEL",0);
		PlayerPrefs.SetFloat("MYGOLD",0);
		PlayerPrefs.SetFloat("ATTACKLEVEL",0);
		PlayerPrefs.SetFloat("SPELL1LEVEL",0);
		PlayerPrefs.SetFloat("SPELL2LEVEL",0);
		PlayerPrefs.SetFloat("SPELL3LEVEL",0);
		PlayerPrefs.SetFloat("WEAPON01",0);
		PlayerPrefs.SetFloat("WEAPON02",0);
		PlayerPrefs.SetFloat("WEAPON03",0);
		PlayerPrefs.SetFloat("WEAPON04",0);
		PlayerPrefs.SetFloat("WEAPON05",0);
		PlayerPrefs.SetFloat("WEAPON06",0);
		PlayerPrefs.SetFloat("CHECKBEGIN",0);
		PlayerPrefs.SetFloat("WEAPONSELECT",0);
		PlayerPrefs.SetFloat("UPWEAPON",0);
		PlayerPrefs.SetFloat("MYDIAMOND",0);
		PlayerPrefs.SetFloat("LELVELMAP",0);
		// The refresh comes last so the view shows the zeroed gold.
		_myGoldView.UpdateMyGold();
	}
}

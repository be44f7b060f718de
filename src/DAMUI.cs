/*
 * Switches on up to five level indicator objects according to the float stored under "DAMLEVEL",
 * once in Start and again on each UpdateView call.
 */
using UnityEngine;

public class DAMUI : MonoBehaviour {
	
	public GameObject _level1;
	public GameObject _level2;
	public GameObject _level3;
	public GameObject _level4;
	public GameObject _level5;

	private float _DAMLevel;
	
	// Use this for initialization
	void Start () 
	{
		_DAMLevel = PlayerPrefs.GetFloat("DAMLEVEL");
		
		LoadDAMLevel();	
	}
	
	private void LoadDAMLevel()
	{
		// Thresholds are cumulative: a stored 3 activates _level1 through _level3. Nothing here
		// deactivates an indicator, so a lower value read later leaves earlier ones lit.
		if(_DAMLevel >= 1)
		{
			_level1.SetActive(true);
		}
		
		if(_DAMLevel >= 2)
		{
			_level2.SetActive(true);
		}
		
		if(_DAMLevel >= 3)
		{
			_level3.SetActive(true);
		}
		
		if(_DAMLevel >= 4)
		{
			_level4.SetActive(true);
		}
		
		if(_DAMLevel >= 5)
		{
			_level5.SetActive(true);
		}
	}

	/// <summary>
	/// Re-reads the stored level so that a value saved after Start is shown.
	/// </summary>
	public void UpdateView()
	{
		_DAMLevel = PlayerPrefs.GetFloat("DAMLEVEL");
		
		LoadDAMLevel();	
	}
}

/*
 * Shows up to five HP level markers from the float stored under "HPLEVEL". It reads the value on
 * Start, and UpdateView reads it again after the value changes.
 */
using UnityEngine;

public class HPUI : MonoBehaviour {

	public GameObject _level1;
	public GameObject _level2;
	public GameObject _level3;
	public GameObject _level4;
	public GameObject _level5;
	private float _HPLevel;

	// Use this for initialization
	void Start () 
	{
		_HPLevel = PlayerPrefs.GetFloat("HPLEVEL");
		LoadHPLevel();	
	}
	
	// Update is called once per frame
	void Update () 
	{
	
	}
	private void LoadHPLevel()
	{
		// Each threshold adds one marker, so a stored 4 shows _level1 to _level4. Markers are
		// never turned off here.
		if(_HPLevel >= 1)
		{
			_level1.SetActive(true);
		}
		
		if(_HPLevel >= 2)
		{
			_level2.SetActive(true);
		}
		
		if(_HPLevel >= 3)
		{
			_level3.SetActive(true);
		}
		
		if(_HPLevel >= 4)
		{
			_level4.SetActive(true);
		}
		
		if(_HPLevel >= 5)
		{
			_level5.SetActive(true);
		}
	}
	/// <summary>
	/// Call this after saving a new "HPLEVEL" so the markers catch up.
	/// </summary>
	public void UpdateView()
	{
		_HPLevel = PlayerPrefs.GetFloat("HPLEVEL");
		
		LoadHPLevel();	
	}
}

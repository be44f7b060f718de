/*
 * Reads the stored levels of three spells when the object wakes and, for each spell, activates
 * either its button object or its placeholder object and deactivates the other.
 */
using UnityEngine;

public class CheckButtonON : MonoBehaviour {

	public GameObject _spell1;
	public GameObject _spell1NULL;
	public GameObject _spell2;
	public GameObject _spell2NULL;
	public GameObject _spell3;
	public GameObject _spell3NULL;
	
	private float _damSpell1;
	private float _damSpell2;
	private float _damSpell3;

	// Use this for initialization
	void Awake () {

		// PlayerPrefs.GetFloat returns 0 for a key that was never saved, so a spell with no stored
		// level is treated as locked.
		_damSpell1	= PlayerPrefs.GetFloat("SPELL1LEVEL");
		_damSpell2	= PlayerPrefs.GetFloat("SPELL2LEVEL");
		_damSpell3	= PlayerPrefs.GetFloat("SPELL3LEVEL");

		// Only an exact 0 counts as locked. Any other value, even 0.5 or a negative number, shows
		// the real button.
		if(_damSpell1 == 0)
		{
			_spell1.SetActive(false);
			_spell1NULL.SetActive(true);
		}
		else
		{
			_spell1.SetActive(true);
			_spell1NULL.SetActive(false);
		}
		if(_damSpell2 == 0)
		{
			_spell2.SetActive(false);
			_spell2NULL.SetActive(true);
		}
		else
		{
			_spell2.SetActive(true);
			_spell2NULL.SetActive(false);
		}
		if(_damSpell3 == 0)
		{
			_spell3.SetActive(false);
			_spell3NULL.SetActive(true);
		}
		else
		{
			_spell3.SetActive(true);
			_spell3NULL.SetActive(false);
		}
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}

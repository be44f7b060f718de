/*
 * Freezes game time, shows the menu object and hides this object.
 */
using UnityEngine;

public class PauseMENU : MonoBehaviour {
	public GameObject _menu;
	public void OnPause()
	{
		Time.timeScale=0;
		_menu.SetActive(true);
		gameObject.SetActive(false);
	}
}

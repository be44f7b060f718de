/*
 * Restores normal time scale and physics step, reactivates _pause and hides _menu.
 */
using UnityEngine;

public class ResumeMENU : MonoBehaviour {

	public GameObject _pause;
	public GameObject _menu;
	
	public void OnResume()
	{
		Time.timeScale = 1f;
		Time.fixedDeltaTime = 0.02f * Time.timeScale;
		_pause.SetActive(true);
		_menu.SetActive(false);
		
	}
}

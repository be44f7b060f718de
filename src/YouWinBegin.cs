/*
 * Enabling slows time to a tenth and schedules self-destruction; disabling restores time and loads
 * SUMMARYBEGIN.
 */
using UnityEngine;

public class YouWinBegin : MonoBehaviour {


	void OnEnable()
	{
		Destroy(gameObject,0.2f);
		Time.timeScale = 0.1f;
	}
	void OnDisable()
	{
	
		Time.timeScale = 1;
		Time.fixedDeltaTime = 0.02f * Time.timeScale;
		Application.LoadLevel("SUMMARYBEGIN");
	}
	
}

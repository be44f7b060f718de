/*
 * Slows time when enabled, then removes itself after 0.2 s. Its OnDisable resets the time scale
 * and physics step and loads START.
 */
using UnityEngine;

public class GameOverBegin : MonoBehaviour {

	void OnEnable(){
		Destroy(this.gameObject, 0.2f);
		
		Time.timeScale = 0.1f;
		
	}
	
	void OnDisable(){
		
		Time.timeScale = 1.0f; 
		Time.fixedDeltaTime = .02f * Time.timeScale;
		
		Application.LoadLevel("START");
	}
}

/*
 * Slows time to a tenth when enabled and destroys itself after 0.2 s. OnDisable, reached through
 * that destroy, restores time and loads START.
 */
using UnityEngine;

public class GameOverBOSS : MonoBehaviour {
	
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

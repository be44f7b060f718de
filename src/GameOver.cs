/*
 * When enabled, stores 1 under "LELVELMAP", slows time to a tenth and destroys itself after 0.2 s.
 * The destroy triggers OnDisable, which restores time and loads START.
 */
using UnityEngine;

public class GameOver : MonoBehaviour {

	void OnEnable(){
		Destroy(this.gameObject, 0.2f);
		
		PlayerPrefs.SetFloat("LELVELMAP" , 1);
		
		Time.timeScale = 0.1f;
		
	}
	
	void OnDisable(){
		
		Time.timeScale = 1.0f; 
		// Resets the physics step to 0.02 s, its value at normal speed.
		Time.fixedDeltaTime = .02f * Time.timeScale;
		
		Application.LoadLevel("START");
	}
}

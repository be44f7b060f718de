/*
 * Menu buttons, each of which resets time and then loads a named scene.
 */
using UnityEngine;

public class BMENU : MonoBehaviour {

	public void OnReset(){
		DefaultTime();
		Application.LoadLevel("CHOOSE");
		
	}
	public void OnMainMenu(){
		DefaultTime();
		Application.LoadLevel("START");
		
	}
	public void OnEndGame(){
		DefaultTime();
		Application.LoadLevel("SUMMARY");
		
	}
	
	/// <summary>
	/// timeScale and fixedDeltaTime persist across LoadLevel, so a paused or slowed scene would
	/// carry over; this restores 1 and 0.02*1 = 0.02 s.
	/// </summary>
	private void DefaultTime(){
		Time.timeScale = 1;
		Time.fixedDeltaTime = 0.02F * Time.timeScale;
	}
	
	public void OnResetBegin(){
		DefaultTime();
		Application.LoadLevel("CHOOSEBEGIN");
		
	}
	
	
	public void OnEndGameBegin(){
		DefaultTime();
		Application.LoadLevel("SUMMARY");
		
	}
}

/*
 * Scene-navigation buttons: each one loads a named scene, and ONRATEUS opens a store page.
 */
using UnityEngine;

public class ButtonClick : MonoBehaviour {

	private float _checkBegin;
	
	// Use this for initialization
	void Start () {
		_checkBegin = PlayerPrefs.GetFloat("CHECKBEGIN");
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	public void ONMAIN(){
		Application.LoadLevel("LOADDING");
	}
	public void ONRATEUS(){
		Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.game");
	}
	
	public void ONCHOOSE(){
		// CHECKBEGIN is read once at Start: 0, which a never-saved key also returns, leads to
		// CHOOSEBEGIN, and any other value leads to CHOOSE.
		if(_checkBegin == 0){
			Application.LoadLevel("CHOOSEBEGIN");
		}else{
			Application.LoadLevel("CHOOSE");
		}
		
	}
	public void ONCHOOSEMAIN(){
		Application.LoadLevel("CHOOSE");
		
	}
	
	public void ONCHOOSENEXTMAP(){
		Application.LoadLevel("CHOOSENEXT");
		
	}
	
	public void ONUPDATE(){
		Application.LoadLevel("UPDATE");
		
	}
	public void ONBOSS(){
		//ButonPlayBOSS
		Application.LoadLevel("LOADDINGBOSS");
		
	}
	public void ONMAINBEGIN(){
		Application.LoadLevel("LOADDINGBEGIN");
	}
	
}

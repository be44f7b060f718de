using UnityEngine;

public class LoaddingBegin : MonoBehaviour {

	// Use this for initialization
	void Start () 
	{
		// Loads MAINBEGIN as soon as this scene starts.
		Application.LoadLevel("MAINBEGIN");
	}
	
	void Update ()
	{
		
	}
}

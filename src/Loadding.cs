using UnityEngine;

public class Loadding : MonoBehaviour {
	
	// Use this for initialization
	void Start () 
	{
		// Loads MAIN as soon as this scene starts.
		Application.LoadLevel("MAIN");
	}
	

	void Update ()
	{
	
	}
}

using UnityEngine;

public class LoaddingBoss : MonoBehaviour {

	// Use this for initialization
	void Start () 
	{
		// Loads BOSS as soon as this scene starts.
		Application.LoadLevel("BOSS");
	}
	
	void Update ()
	{
		
	}
}

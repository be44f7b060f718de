using UnityEngine;

public class test : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	/// <summary>
	/// Logs a marker, useful for checking that a UI event is wired.
	/// </summary>
	public void Test(){
		Debug.Log("Test");
	}
}

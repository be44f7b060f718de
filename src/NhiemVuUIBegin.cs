using UnityEngine;

public class NhiemVuUIBegin : MonoBehaviour {

	// Use this for initialization
	void Start () {
		// Overwrites any stored mission count with 30 whenever this starts.
		PlayerPrefs.SetFloat("NHIEMVU",30);
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}

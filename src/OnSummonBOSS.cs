using UnityEngine;

public class OnSummonBOSS : MonoBehaviour {
	public GameObject _enemys;
	public GameObject _nhacnen;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	void OnTriggerEnter( Collider other){
	
		if (other.tag == "Player") {
			// Spawns the boss and starts its background music on every Player entry.
			_enemys.GetComponent <BOSS>().NEWObject();
			_nhacnen.SetActive(true);
		}
	}
}

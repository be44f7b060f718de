using UnityEngine;

public class OnSummon : MonoBehaviour {
	public GameObject _enemys;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	void OnTriggerEnter( Collider other){
	
		// Only the object tagged Player triggers a spawn, once per entry.
		if (other.tag == "Player") {
			_enemys.GetComponent <MONSTER>().NEWObject();
		}
	}
}

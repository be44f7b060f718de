using UnityEngine;

public class BEGINMOVE : MonoBehaviour {

	public Transform _point01;
	public GameObject _pack2;

	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	/// <summary>
	/// On player contact this moves _pack2 to _point01 rather than loading a scene.
	/// </summary>
	void OnTriggerEnter(Collider other) {
		if (other.tag == "Player") {
			// LOAD SANG MAP 2
			_pack2.transform.position = _point01.position;
			
		}
	}

}

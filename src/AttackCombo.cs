using UnityEngine;

public class AttackCombo : MonoBehaviour {

	AttackButton _attackbutton;
	Player _player;
	// Use this for initialization
	void Awake () {
		// Needs objects tagged AttackButton and Player in the scene at Awake.
		_attackbutton = GameObject.FindGameObjectWithTag("AttackButton").GetComponent<AttackButton>();
		_player = GameObject.FindGameObjectWithTag("Player").GetComponent<Player>();
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	/// <summary>
	/// Any collider hides this object on first contact.
	/// </summary>
	void OnTriggerEnter(Collider other) {
		gameObject.SetActive(false);
			
		
	}
}

using UnityEngine;

public class PlayAninUI : MonoBehaviour {
	private Animation _anim;
	// Use this for initialization
	void Start () {
		_anim=GetComponent <Animation>();
		// Queued, so the three clips play in order rather than interrupting each other.
		_anim.CrossFadeQueued("Spell01");
		_anim.CrossFadeQueued("Attack00");
		_anim.CrossFadeQueued("idle");
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}

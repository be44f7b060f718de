using UnityEngine;

public class effectReceive : MonoBehaviour {
	public GameObject[] _parReceives;
	private int _i;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	/// <summary>
	/// Advances first, so the first call plays slot 1 and slot 0 comes only after wrapping.
	/// </summary>
	public void ONRECEIVER(){
		_i++;
		if(_i>=_parReceives.Length){
			_i=0;
		}
		// Deactivating before activating restarts an effect that is still playing.
		_parReceives[_i].SetActive(false);
		_parReceives[_i].SetActive(true);
	}
}

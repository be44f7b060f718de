using UnityEngine;

public class ENDMOVE : MonoBehaviour {

	public GameObject _pack2;
	public Transform _point02;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	/// <summary>
	/// Any collider tagged Player moves _pack2 to _point02, every time it enters.
	/// </summary>
	void OnTriggerEnter(Collider other) 
	{
		if (other.tag == "Player") 
		{
			_pack2.transform.position = _point02.position;
		}
	}
}

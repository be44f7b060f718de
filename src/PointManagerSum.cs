/*
 * Hands out random child transforms, marking each one taken until ResetVitri frees its index.
 */
using UnityEngine;

public class PointManagerSum : MonoBehaviour
{
	public bool[] _checkPointS;
	public Transform[] _pointS;
	int _r;

	// Use this for initialization
	void Awake () {


		CreatePoint();
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	public void CreatePoint()
	{
		// GetComponentsInChildren includes this object's own Transform, so index positions include
		// the parent itself.
		_pointS = gameObject.GetComponentsInChildren<Transform> ();
		_checkPointS = new bool[_pointS.Length];
	}

	public Transform GetPoint()
	{
		// Draws again until an unmarked index turns up; GetViTri returns the index of the last
		// pick, to be passed to ResetVitri later.
		_r = Random.Range (0, _pointS.Length);

		while (_checkPointS[_r]) {
			Debug.Log (_checkPointS[_r]);
			_r = Random.Range (0, _pointS.Length);
		}
		 	_checkPointS[_r] = true;
		return _pointS [_r];
	}

	public int GetViTri()
	{
		return _r;
	}

	public void ResetVitri(int r)

	{
		_checkPointS [r] = false;
	}
}

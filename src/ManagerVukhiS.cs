using UnityEngine;

/// <summary>
/// Shows the weapon picked up in a fight, one of seven, and hides all of them when its charges
/// run out.
/// </summary>
public class ManagerVukhiS : MonoBehaviour {
	public GameObject _vukhi01;
	public GameObject _vukhi02;
	public GameObject _vukhi03;
	public GameObject _vukhi04;
	public GameObject _vukhi05;
	public GameObject _vukhi06;
	public GameObject _vukhi07;

	/// <summary>
	/// Turns weapon _id (1 to 7) on and the other six off.
	/// </summary>
	public void OnVukhi(int _id)
	{
		_vukhi01.SetActive(_id == 1);
		_vukhi02.SetActive(_id == 2);
		_vukhi03.SetActive(_id == 3);
		_vukhi04.SetActive(_id == 4);
		_vukhi05.SetActive(_id == 5);
		_vukhi06.SetActive(_id == 6);
		_vukhi07.SetActive(_id == 7);
	}

	public void OFFALL()
	{
		OnVukhi(0);
	}
}

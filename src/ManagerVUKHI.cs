/*
 * Shows one of seven weapon objects, chosen from the saved WEAPONSELECT value at Start. Each
 * OnVUKHI method activates its own object and deactivates the other six, so after any of these
 * calls exactly one is visible.
 */
using UnityEngine;

public class ManagerVUKHI : MonoBehaviour {
	public GameObject _vukhi00;
	public GameObject _vukhi01;
	public GameObject _vukhi02;
	public GameObject _vukhi03;
	public GameObject _vukhi04;
	public GameObject _vukhi05;
	public GameObject _vukhi06;
private float _selectpoint;

		
	// Use this for initialization
	void Start () {
	
		 // Values 1 to 6 pick the matching weapon; 0, an unset key or any other value calls
		 // nothing and leaves the objects as placed in the scene, and Start never calls OnVUKHI00.
		 _selectpoint = PlayerPrefs.GetFloat ("WEAPONSELECT");
		if (_selectpoint == 1) {
			OnVUKHI01();
		} else
		if (_selectpoint == 2) {
			OnVUKHI02();
		} else
		if (_selectpoint == 3) {
			OnVUKHI03();
		} else
		if (_selectpoint == 4) {
			OnVUKHI04();
		} else
		if (_selectpoint == 5) {
			OnVUKHI05();
		} else
		if (_selectpoint == 6) {
			OnVUKHI06();
		} 
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	/// <summary>
	/// Each switch sets all seven objects, so whichever was called last decides the visible weapon
	/// regardless of earlier calls.
	/// </summary>
	public void OnVUKHI00()
	{
		_vukhi00.SetActive(true);
		_vukhi01.SetActive(false);
		_vukhi02.SetActive(false);
		_vukhi03.SetActive(false);
		_vukhi04.SetActive(false);
		_vukhi05.SetActive(false);
		_vukhi06.SetActive(false);
	}
	public void OnVUKHI01()
	{
		_vukhi00.SetActive(false);
		_vukhi01.SetActive(true);
		_vukhi02.SetActive(false);
		_vukhi03.SetActive(false);
		_vukhi04.SetActive(false);
		_vukhi05.SetActive(false);
		_vukhi06.SetActive(false);
	}
	public void OnVUKHI02()
	{
		_vukhi00.SetActive(false);
		_vukhi01.SetActive(false);
		_vukhi02.SetActive(true);
		_vukhi03.SetActive(false);
		_vukhi04.SetActive(false);
		_vukhi05.SetActive(false);
		_vukhi06.SetActive(false);
	}
	public void OnVUKHI03()
	{
		_vukhi00.SetActive(false);
		_vukhi01.SetActive(false);
		_vukhi02.SetActive(false);
		_vukhi03.SetActive(true);
		_vukhi04.SetActive(false);
		_vukhi05.SetActive(false);
		_vukhi06.SetActive(false);
	}
	public void OnVUKHI04()
	{
		_vukhi00.SetActive(false);
		_vukhi01.SetActive(false);
		_vukhi02.SetActive(false);
		_vukhi03.SetActive(false);
		_vukhi04.SetActive(true);
		_vukhi05.SetActive(false);
		_vukhi06.SetActive(false);
	}
	public void OnVUKHI05()
	{
		_vukhi00.SetActive(false);
		_vukhi01.SetActive(false);
		_vukhi02.SetActive(false);
		_vukhi03.SetActive(false);
		_vukhi04.SetActive(false);
		_vukhi05.SetActive(true);
		_vukhi06.SetActive(false);
	}
	public void OnVUKHI06()
	{
		_vukhi00.SetActive(false);
		_vukhi01.SetActive(false);
		_vukhi02.SetActive(false);
		_vukhi03.SetActive(false);
		_vukhi04.SetActive(false);
		_vukhi05.SetActive(false);
		_vukhi06.SetActive(true);
	}
}

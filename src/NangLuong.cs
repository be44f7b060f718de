/*
 * Holds an energy value capped at its maximum and shows it as the fill of this object's UISprite,
 * which Start fetches before any add or reset uses it.
 */
using UnityEngine;

public class NangLuong : MonoBehaviour {
	public float _nangluong;
	public float _nangLuongMax;
	private UISprite _uiview;
	public GameObject _spellON;
	public GameObject _spellOFF;
	// Use this for initialization
	void Start () {
		_uiview=GetComponent <UISprite>();
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	public void AddNangluong(float _add)
	{
		_nangluong+=_add;
		if(_nangluong>_nangLuongMax)
		{
		_nangluong=_nangLuongMax;
		}
		// Example: 30 of a max of 60 gives a fill of 0.5.
		_uiview.fillAmount=_nangluong/_nangLuongMax;
	}
	public bool CheckNangluong()
	{
		if(_nangluong>=_nangLuongMax)
		{
			return true;
		}
		return false;
	}
	public void ResetNangLuong()
	{
		_nangluong=0;
		_uiview.fillAmount=0;
	}
}

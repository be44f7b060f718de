/*
 * Reads the saved map level, defaulting it to 1, and sets a mission count of level plus two, which
 * is saved to PlayerPrefs and relabelled on each change.
 */
using UnityEngine;

public class NhiemVuUI : MonoBehaviour {
	public UILabel _lbnv;
	public UILabel _lbLevel;
	private float _NhiemVu;
	private float _LevelMap;
	// Use this for initialization
	void Start () {
	
	}
	
	void Awake()
	{
		_LevelMap=PlayerPrefs.GetFloat("LELVELMAP");
		if(_LevelMap==0)
		{
			PlayerPrefs.SetFloat("LELVELMAP",1);
			_LevelMap=1;
		}
		_lbLevel.text=_LevelMap.ToString();
		_NhiemVu=_LevelMap+2;
		PlayerPrefs.SetFloat("NHIEMVU",_NhiemVu);
		UpdateView();
	}
	public void UpdateView()
	{
		_lbnv.text =_NhiemVu.ToString();
	}
	public void AddNV()
	{
		_NhiemVu++;
		PlayerPrefs.SetFloat("NHIEMVU",_NhiemVu);
		UpdateView();
	}
	public void SubNV()
	{
		// Never drops below 3, the count that level 1 starts with.
		if(_NhiemVu>3)
		{
			_NhiemVu--;
			PlayerPrefs.SetFloat("NHIEMVU",_NhiemVu);
		UpdateView();
		}
		
	}
	void Update () {
	
	}
}

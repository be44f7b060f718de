using UnityEngine;

public class MyDiamond : MonoBehaviour {
	public UILabel _lb;
	private float _myDiamond;
	// Use this for initialization
	void Start () {
		_myDiamond=PlayerPrefs.GetFloat("MYDIAMOND");	
		LOADMYGOLD(); 
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	public void LOADMYGOLD ()
	{
		_lb.text = _myDiamond.ToString();
	}

/// <summary>
/// Re-reads MYDIAMOND. The label does not follow the stored value on its own.
/// </summary>
public void UpdateMyDiamond()
{
		_myDiamond=PlayerPrefs.GetFloat("MYDIAMOND");	
		LOADMYGOLD(); 
}
}

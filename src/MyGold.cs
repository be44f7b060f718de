using UnityEngine;

public class MyGold : MonoBehaviour {
	public UILabel _lb;
	private float _myGold;
	// Use this for initialization
	void Start () {
		_myGold=PlayerPrefs.GetFloat("MYGOLD");	
		LOADMYGOLD(); 
	}
	
	// Update is called once per frame
	void Update () {
		
	}
	public void LOADMYGOLD ()
	{
		_lb.text = _myGold.ToString() + " $";
	}
	/// <summary>
	/// Re-reads MYGOLD after it is changed elsewhere, then redraws the label.
	/// </summary>
	public void UpdateMyGold ()
	{
		_myGold=PlayerPrefs.GetFloat("MYGOLD");	
		LOADMYGOLD(); 
	}
}

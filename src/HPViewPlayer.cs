using UnityEngine;

public class HPViewPlayer : MonoBehaviour
{

	public float HP;
	public float HPMax;

	public UISprite _uiview;
	public UILabel _lbview;

	// Use this for initialization
	void Start () 
	{
	
	}
	
	// Update is called once per frame
	void Update () 
	{
	
	}


	public void UpdateView (float _hp, float _hpMax) 
	{	
		HP = _hp;
		HPMax = _hpMax;

		// fillAmount expects 0 to 1: 30 / 120 gives 0.25.
		_uiview.fillAmount = _hp/_hpMax;
		// Shows both values as text, e.g. "30 / 120".
		_lbview.text = _hp.ToString() + " / " + _hpMax.ToString();
	}
}

/*
 * Shows a level from 0 to 5 as the fill amount of the UISprite on this object, and hides the _null
 * object for any level above 0.
 */
using UnityEngine;

public class LevelView : MonoBehaviour {

	private	UISprite _uisprite;
	
	public GameObject _null;

	// Use this for initialization
	void Awake () 
	{
		_uisprite = this.GetComponent<UISprite>();
	
	}

	public void UpdateLevelView(float _l)
	{
		// Only exact whole values from 0 to 5 match. A value such as 2.5 or 6 leaves the sprite
		// unchanged.
		if(_l == 0)
			LEVEL0();
		else if(_l == 1)
			LEVEL1();
		else if(_l == 2)
			LEVEL2();
		else if(_l == 3)
			LEVEL3();
		else if(_l == 4)
			LEVEL4();
		else if(_l == 5)
			LEVEL5();
		
	}

	public void LEVEL0 () 
	{	
		// Level 0 empties the fill but does not reactivate _null.
		_uisprite.fillAmount = 0f;
		
	}

	public void LEVEL1 () 
	{	
		// The fill steps are roughly fifths: 0.19, 0.39, 0.6, 0.8 and 1.
		_uisprite.fillAmount = 0.19f;
		_null.SetActive(false);

	}

	public void LEVEL2 () 
	{	
		_uisprite.fillAmount = 0.39f;
		_null.SetActive(false);
		
	}

	public void LEVEL3 () 
	{	
		_uisprite.fillAmount = 0.6f;
		_null.SetActive(false);
		
	}

	public void LEVEL4 () 
	{	
		_uisprite.fillAmount = 0.8f;
		_null.SetActive(false);
		
	}

	public void LEVEL5 () 
	{	
		_uisprite.fillAmount = 1f;
		_null.SetActive(false);
		
	}

}

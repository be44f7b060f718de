using Assets.TorvaTia.Common;
using UnityEngine;

public class UpWeapon : MonoBehaviour {

    public GameObject _msg;
    private float _myDiamond;
    private float _flagBuy;

    public MyDiamond _mydiamond;

    void Start()
    {
        _myDiamond = PlayerPrefs.GetFloat("MYDIAMOND");

        //check da mua chua
        _flagBuy = PlayerPrefs.GetFloat("UPWEAPON");
        // Once the weapon is bought, the buy button hides itself for good.
        if (_flagBuy == 1)
        {
            gameObject.SetActive(false);
        }
    }

    public void ONUpWeapon()
    {
        // Read the balance again here, since other buttons may have changed it after Start.
        _myDiamond = PlayerPrefs.GetFloat("MYDIAMOND");
        if (_myDiamond >= 10) //mua bang diamond
        {
            _myDiamond -= 10;
			PlayerPrefs.SetFloat("MYDIAMOND", _myDiamond);

            _mydiamond.UpdateMyDiamond();
			// Saving the bought flag is what later lets VuKhiUp show the unlocked weapon.
			PlayerPrefs.SetFloat("UPWEAPON", 1f);

            gameObject.SetActive(false);
        }
        else
        {
            _msg.SetActive(true);
        }
    }
}

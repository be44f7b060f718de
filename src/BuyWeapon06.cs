/*
 * Unlocks a weapon for diamonds through PlayerPrefs. Start shows the owned state if the saved flag
 * is 1. BUY charges the price when the stored diamonds cover it, saves the new count, updates the
 * diamond view and swaps the buttons; otherwise it only shows the message object.
 */
using UnityEngine;

public class BuyWeapon06 : MonoBehaviour
{
    public UILabel _lb;
    public MyDiamond _myDiamondView;
    private float _Weapon06 = 0;
    private float _myDiamond = 0;
    //MSG
    public GameObject _msg;
    public GameObject _buttonON;
    public GameObject _OFF;
    public float _goldUdpate = 10;

    // Use this for initialization
    void Start()
    {
        _Weapon06 = PlayerPrefs.GetFloat("WEAPON06");
        _myDiamond = PlayerPrefs.GetFloat("MYDIAMOND");
        LoadGoldUpdate();
    }

    // Update is called once per frame
    void Update()
    {
    }

    void LoadGoldUpdate()
    {
        if (_Weapon06 == 1)
        {
            _buttonON.SetActive(true);
            // Deactivating this object hides the buy button, but the method still finishes and
            // hides the off object on the next line.
            gameObject.SetActive(false);
            _OFF.SetActive(false);
        }
    }

    public void BUY()
    {
        _myDiamond = PlayerPrefs.GetFloat("MYDIAMOND");
        _Weapon06 = PlayerPrefs.GetFloat("WEAPON06");

        // With 9 diamonds against a price of 10 the result is -1, so only the message appears.
        if ((_myDiamond - _goldUdpate) >= 0)
        {
            PlayerPrefs.SetFloat("WEAPON06", 1);
            _myDiamond -= _goldUdpate;
            PlayerPrefs.SetFloat("MYDIAMOND", _myDiamond);

            _myDiamondView.UpdateMyDiamond();
            _buttonON.SetActive(true);
            gameObject.SetActive(false);
            _OFF.SetActive(false);
        }
        else
        {
            _msg.SetActive(true);
        }
    }
}

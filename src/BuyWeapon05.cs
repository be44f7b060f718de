/*
 * Sells a one-time weapon unlock paid in diamonds stored in PlayerPrefs. Start restores the owned
 * state from the saved flag. BUY reads the current diamond count, deducts the price, saves the
 * flag and the new count, then refreshes the diamond view and swaps the buttons, or shows the
 * message when diamonds are too few.
 */
using UnityEngine;

public class BuyWeapon05 : MonoBehaviour
{
    public UILabel _lb;
    public MyDiamond _myDiamondView;
    private float _Weapon05 = 0;
    private float _myDiamond = 0;
    //MSG
    public GameObject _msg;
    public GameObject _buttonON;
    public GameObject _OFF;
    /// <summary>
    /// This is the price in diamonds, and a value set in the Inspector overrides this default.
    /// </summary>
    public float _goldUdpate = 5;

    // Use this for initialization
    void Start()
    {
        _Weapon05 = PlayerPrefs.GetFloat("WEAPON05");
        _myDiamond = PlayerPrefs.GetFloat("MYDIAMOND");
        LoadGoldUpdate();
    }

    // Update is called once per frame
    void Update()
    {
    }

    void LoadGoldUpdate()
    {
        if (_Weapon05 == 1)
        {
            _buttonON.SetActive(true);
            gameObject.SetActive(false);
            _OFF.SetActive(false);
        }
    }

    public void BUY()
    {
        _myDiamond = PlayerPrefs.GetFloat("MYDIAMOND");
        _Weapon05 = PlayerPrefs.GetFloat("WEAPON05");

        // An exact balance passes: 5 diamonds at a price of 5 leaves 0.
        if ((_myDiamond - _goldUdpate) >= 0)
        {
            PlayerPrefs.SetFloat("WEAPON05", 1);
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

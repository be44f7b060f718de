/*
 * Sells a one-time weapon unlock for gold kept in PlayerPrefs. Start reads the saved flag and,
 * when it is 1, shows the owned state. BUY rechecks the stored balance and either charges the
 * price, saves both keys and refreshes the gold view, or shows the message object when gold falls
 * short.
 */
using UnityEngine;

public class BuyWeapon04 : MonoBehaviour
{
    public UILabel _lb;
    public MyGold _mygoldView;
    private float _Weapon04 = 0;
    private float _mygold = 0;
    //MSG
    public GameObject _msg;
    public GameObject _buttonON;
    public GameObject _OFF;
    public float _goldUdpate = 500;

    // Use this for initialization
    void Start()
    {
        _Weapon04 = PlayerPrefs.GetFloat("WEAPON04");
        _mygold = PlayerPrefs.GetFloat("MYGOLD");
        LoadGoldUpdate();
    }

    // Update is called once per frame
    void Update()
    {
    }

    void LoadGoldUpdate()
    {
        if (_Weapon04 == 1)
        {
            _buttonON.SetActive(true);
            gameObject.SetActive(false);
            _OFF.SetActive(false);
        }
    }

    public void BUY()
    {
        // The balance is read again here so that gold spent elsewhere since Start is counted.
        _mygold = PlayerPrefs.GetFloat("MYGOLD");
        _Weapon04 = PlayerPrefs.GetFloat("WEAPON04");

        // An exact balance passes: 500 gold at a price of 500 leaves 0 and the weapon is unlocked.
        if ((_mygold - _goldUdpate) >= 0 )
        {
            PlayerPrefs.SetFloat("WEAPON04", 1);
            _mygold -= _goldUdpate;
            PlayerPrefs.SetFloat("MYGOLD", _mygold);
            _mygoldView.UpdateMyGold();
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

/*
 * Runs a spell button's cooldown, with its length set by the saved SPELL2LEVEL. Start caches this
 * object's ETCButton and Image and the Player on the object tagged Player, then sets the cooldown.
 * A press casts through Player only if ISDOWN passes and no cooldown is running. A coroutine then
 * disables the button and refills the image.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

using Assets.TorvaTia.Common;
public class Spell2Button : MonoBehaviour
{

    private GameObject _playerO;
    private Player _playerC;

    private ETCButton _etcbutton;
    private Image g;

    /// <summary>
    /// One while a cooldown coroutine runs and zero otherwise; every press handler and
    /// DOWNButtonSET does nothing while it is one.
    /// </summary>
    private int _flagDown = 0;
    private float _i;
    public float _coundown = 1f;
    private float _damSpell;

    void Start()
    {
        _etcbutton = GetComponent<ETCButton>();
        _playerO = GameObject.FindGameObjectWithTag("Player");
        _playerC = _playerO.GetComponent<Player>();
        g = GetComponent<Image>();
        SetSpellDAM();
    }

    public void SetSpellDAM()
    {
        _damSpell = PlayerPrefs.GetFloat("SPELL2LEVEL");
        // Levels one to five give 7 down to 3 seconds. Any other stored value, including the 0
        // read for an unset key, keeps the inspector value of _coundown.
        if (_damSpell == 1)
        {
            _coundown = 7f;
        }
        else if (_damSpell == 2)
        {
            _coundown = 6f;
        }
        else if (_damSpell == 3)
        {
            _coundown = 5f;
        }
        else if (_damSpell == 4)
        {
            _coundown = 4f;
        }
        else if (_damSpell == 5)
        {
            _coundown = 3f;
        }
    }

    public void DOWNButtonSPELL1()
    {
        if (_playerC.ISDOWN() && _flagDown == 0)
        {
            g.color = new Color(255f, 255f, 255f, 0.5f);
            _playerC.P_SPELL1();
            _etcbutton.activated = false;
            // The coroutine loops on this field, so it must be zeroed before each start.
            _i = 0;
            StartCoroutine(SpellF());
        }
    }

    public void DOWNButtonSPELL2()
    {
        if (_playerC.ISDOWN() && _flagDown == 0)
        {
            g.color = new Color(255f, 255f, 255f, 0.5f);
            _playerC.P_SPELL2();
            _etcbutton.activated = false;
            _i = 0;
            StartCoroutine(SpellF());
        }
    }

    public void DOWNButtonSPELL3()
    {
        if (_playerC.ISDOWN() && _flagDown == 0)
        {
            g.color = new Color(255f, 255f, 255f, 0.5f);
            _playerC.P_SPELL3();
            _etcbutton.activated = false;
            _i = 0;
            StartCoroutine(SpellF());
        }
    }

    IEnumerator SpellF()
    {
        _flagDown = 1;
        // _i climbs by 0.01 to 0.5 in roughly 50 steps, so fillAmount runs from near 0 to 1 and
        // the cooldown lasts about half of _coundown; at level 1 that is 50 waits of 0.07 s, about
        // 3.5 s.
        while (_i < 0.5f)
        {
            g.color = new Color(255f, 255f, 255f, 0.5f);
            _i += 0.01f;
            g.fillAmount = _i * 2;
            yield return new WaitForSeconds(_coundown * 0.01f);
        }
        g.color = new Color(255f, 255f, 255f, 1f);
        _etcbutton.activated = true;
        _flagDown = 0;
        yield return 0;
    }


    /*Dung de tinh toan lai coundow */

    public void DOWNButtonSET(float time)
    {
        // Starts a cooldown of about half of time seconds without casting and without the ISDOWN
        // check.
        if (_flagDown == 0)
        {
            g.color = new Color(255f, 255f, 255f, 0.5f);
            _etcbutton.activated = false;
            _i = 0;
            StartCoroutine(SpellFSET(time));
        }
    }

    IEnumerator SpellFSET(float _time)
    {
        _flagDown = 1;
        while (_i < 0.5f)
        {
            g.color = new Color(255f, 255f, 255f, 0.5f);
            _i += 0.01f;
            g.fillAmount = _i * 2;
            yield return new WaitForSeconds(_time * 0.01f);
        }
        g.color = new Color(255f, 255f, 255f, 1f);
        _etcbutton.activated = true;
        _flagDown = 0;
        yield return 0;
    }
}

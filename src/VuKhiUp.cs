/*
 * Hides this object on Awake unless the saved UPWEAPON flag equals one.
 */
using UnityEngine;
using Assets.TorvaTia.Common;

public class VuKhiUp : MonoBehaviour
{

    void Awake()
    {
		float _flagBuy = PlayerPrefs.GetFloat("UPWEAPON");
        if (_flagBuy != 1)
        {
            gameObject.SetActive(false);
        }
    }
	
    void Update()
    {

    }
}

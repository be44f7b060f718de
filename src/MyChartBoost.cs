/*
 * Shows Chartboost interstitial ads at the default location, caching one at Start so a later show
 * call can find one ready.
 */
using UnityEngine;
using ChartboostSDK;

public class MyChartBoost : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
		Chartboost.cacheInterstitial( CBLocation.Default );

	}

	public void ShowQUANGCAO () {
	
		if(Chartboost.hasInterstitial ( CBLocation.Default ))
			Chartboost.showInterstitial ( CBLocation.Default );
		else
		{
			// With no cached ad, it requests one and calls show straight after.
			Chartboost.cacheInterstitial( CBLocation.Default );
			Chartboost.showInterstitial ( CBLocation.Default );
		}


		
	}

	/// <summary>
	/// Same as ShowQUANGCAO, except that each branch calls show twice in a row.
	/// </summary>
	public void ShowQUANGCAO2 () {
		
		if(Chartboost.hasInterstitial ( CBLocation.Default ))
		{
			Chartboost.showInterstitial ( CBLocation.Default );
			Chartboost.showInterstitial ( CBLocation.Default );
		}
		else
		{
			Chartboost.cacheInterstitial( CBLocation.Default );
			Chartboost.showInterstitial ( CBLocation.Default );
			Chartboost.showInterstitial ( CBLocation.Default );
		}

		

		
	}

}

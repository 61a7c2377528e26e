using UnityEngine;
using GoogleMobileAds.Api;

/// <summary>
/// The Main Camera's ads. The game modes send IntializeADS when they start and ShowInterstitial
/// on game over.
/// </summary>
public class AdsController : MonoBehaviour {
	public string adUnitId = "";
	InterstitialAd interstitial;

	void IntializeADS () {
		interstitial = new InterstitialAd(adUnitId);
		interstitial.LoadAd(new AdRequest.Builder().Build());
	}

	// Shows the ad when it has loaded, and asks for the next one.
	void ShowInterstitial () {
		if (interstitial.IsLoaded()) {
			interstitial.Show();
		}
		interstitial.LoadAd(new AdRequest.Builder().Build());
	}
}

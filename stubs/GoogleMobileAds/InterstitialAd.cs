// Stand-in for the ads plugin's interstitial: no network; a request always loads, and showing logs
// the ad unit.
using UnityEngine;

namespace GoogleMobileAds.Api {
	public class InterstitialAd {
		readonly string adUnitId;
		bool loaded;

		public InterstitialAd (string adUnitId) {
			this.adUnitId = adUnitId;
		}

		public void LoadAd (AdRequest request) {
			loaded = true;
		}

		public bool IsLoaded () {
			return loaded;
		}

		public void Show () {
			loaded = false;
			Debug.Log("Interstitial shown: " + adUnitId);
		}
	}
}

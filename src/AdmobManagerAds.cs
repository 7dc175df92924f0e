using UnityEngine;
using GoogleMobileAds.Api;

public class AdmobManagerAds : MonoBehaviour {
	public static AdmobManagerAds Admob_AdsInstance;
	private InterstitialAd interstitial;

	void Awake () {
		Admob_AdsInstance = this;
	}

	void Start () {
		RequestInterstitial ();
	}

	// Shows a loaded interstitial and requests the next; with none loaded, only requests one.
	public void showAds () {
		if (interstitial.IsLoaded ()) {
			interstitial.Show ();
		}
		RequestInterstitial ();
	}

	void RequestInterstitial () {
		interstitial = new InterstitialAd ();
		interstitial.LoadAd (new AdRequest ());
	}
}

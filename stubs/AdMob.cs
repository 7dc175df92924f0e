// Stand-in for the few AdMob SDK members (GoogleMobileAds.Api) that AdmobManagerAds calls: an interstitial loads
// at once when requested and prints when shown. No ad is fetched or shown.
namespace GoogleMobileAds.Api {
	public class AdRequest { }

	public class InterstitialAd {
		public static int shownCount;
		bool loaded;

		public void LoadAd(AdRequest request) { loaded = true; }
		public bool IsLoaded() { return loaded; }

		public void Show() {
			loaded = false;
			shownCount++;
			StandIn.Say("AdMob interstitial shown");
		}
	}
}

// Stand-in for the Chartboost SDK (ChartboostSDK): keeps a cached interstitial per location and prints the ones
// shown. No ad is fetched or shown.
using System.Collections.Generic;

namespace ChartboostSDK {
	public class CBLocation {
		public static readonly CBLocation Default = new CBLocation("Default");
		readonly string name;

		CBLocation(string name) { this.name = name; }
		public override string ToString() { return name; }
	}

	public static class Chartboost {
		static readonly HashSet<CBLocation> cached = new HashSet<CBLocation>();
		public static int shownCount;

		// The stand-in caches only when asked.
		public static void setAutoCacheAds(bool autoCacheAds) { }
		public static void cacheInterstitial(CBLocation location) { cached.Add(location); }
		public static bool hasInterstitial(CBLocation location) { return cached.Contains(location); }

		public static void showInterstitial(CBLocation location) {
			cached.Remove(location);
			shownCount++;
			StandIn.Say("Chartboost interstitial shown at " + location);
		}

		internal static void Reset() { cached.Clear(); shownCount = 0; }
	}
}

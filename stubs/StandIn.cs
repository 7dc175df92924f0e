// Not an SDK: what the example host and the tests use to read and reset the stand-ins in this folder.
using System;
using System.Collections.Generic;

public static class StandIn {
	// Every line that a stand-in printed (ads, sounds, URLs, scene loads, logs), in order.
	public static readonly List<string> Said = new List<string>();

	public static void Say(string line) {
		Said.Add(line);
		Console.WriteLine(line);
	}

	// Back to a fresh install with no scene loaded.
	public static void Reset() {
		Said.Clear();
		UnityEngine.PlayerPrefs.DeleteAll();
		UnityEngine.Object.all.Clear();
		UnityEngine.Input.EndFrame();
		UnityEngine.Application.quitRequested = false;
		ChartboostSDK.Chartboost.Reset();
		GoogleMobileAds.Api.InterstitialAd.shownCount = 0;
		UnityEngine.Advertisements.Advertisement.ready = true;
		UnityEngine.Advertisements.Advertisement.answer = UnityEngine.Advertisements.ShowResult.Finished;
	}
}

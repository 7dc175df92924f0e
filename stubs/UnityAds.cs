// Stand-in for the Unity Ads SDK (UnityEngine.Advertisements): an ad is ready and ends Finished, unless a test
// sets another answer. No ad is fetched or played.
using System;

namespace UnityEngine.Advertisements {
	public enum ShowResult { Failed, Skipped, Finished }

	public class ShowOptions {
		public Action<ShowResult> resultCallback;
	}

	public static class Advertisement {
		public static bool ready = true;
		public static ShowResult answer = ShowResult.Finished;

		public static bool IsReady(string placementId) { return ready; }

		public static void Show(string placementId, ShowOptions options) {
			StandIn.Say("Unity Ads " + placementId + " shown: " + answer);
			options.resultCallback(answer);
		}
	}
}

// Stand-in for Unity Ads (UnityEngine.Advertisements): no ad network is reached; an ad is ready once the
// SDK is initialised, and a shown ad ends as NextResult says (Finished unless a test sets another).
using System;

namespace UnityEngine.Advertisements {

	public enum ShowResult { Failed, Skipped, Finished }

	public class ShowOptions {
		public Action<ShowResult> resultCallback { get; set; }
	}

	public static class Advertisement {

		public static ShowResult NextResult = ShowResult.Finished;

		public static bool isSupported { get { return true; } }
		public static bool isInitialized { get; private set; }

		public static void Initialize (string gameId, bool testMode = false)
		{
			isInitialized = true;
			Console.WriteLine ("Unity Ads initialized: game " + gameId + ", test mode " + testMode);
		}

		public static bool IsReady (string placementId = null)
		{
			return isInitialized;
		}

		public static void Show (string placementId = null, ShowOptions options = null)
		{
			Console.WriteLine ("Unity Ads video shown: " + (placementId ?? "default placement"));
			if (options != null) {
				options.resultCallback (NextResult);
			}
		}
	}
}

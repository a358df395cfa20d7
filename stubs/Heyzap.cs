// Stand-in for the Heyzap ads SDK: no ad network is reached; an ad is available once fetched after
// Start, and showing it uses it up. A shown incentivized video tells the display listener how it ended.
using System;

namespace Heyzap {

	public static class HeyzapAds {

		public const int FLAG_NO_OPTIONS = 0;
		internal static bool started;

		public static void Start (string publisherId, int options)
		{
			started = true;
			Console.WriteLine ("Heyzap started: " + publisherId);
		}
	}

	class HZAd {

		string kind;
		bool fetched;

		public HZAd (string kind)
		{
			this.kind = kind;
		}

		public void Fetch ()
		{
			fetched = HeyzapAds.started;
			Console.WriteLine ("Heyzap " + kind + (fetched ? " fetched" : " not fetched: Heyzap not started"));
		}

		public bool IsAvailable ()
		{
			return fetched;
		}

		public bool Show ()
		{
			Console.WriteLine ("Heyzap " + kind + (fetched ? " shown" : " not shown: none fetched"));
			bool shown = fetched;
			fetched = false;
			return shown;
		}
	}

	public static class HZInterstitialAd {

		static HZAd ad = new HZAd ("interstitial");

		public static void Fetch () { ad.Fetch (); }
		public static bool IsAvailable () { return ad.IsAvailable (); }
		public static void Show () { ad.Show (); }
	}

	public static class HZIncentivizedAd {

		public delegate void AdDisplayListener (string adState, string adTag);

		// How a shown video ends: a test may make it "incentivized_result_incomplete".
		public static string NextResult = "incentivized_result_complete";
		static HZAd ad = new HZAd ("incentivized video");
		static AdDisplayListener listener;

		public static void Fetch () { ad.Fetch (); }
		public static bool IsAvailable () { return ad.IsAvailable (); }

		public static void Show ()
		{
			if (ad.Show () && listener != null) {
				listener (NextResult, "default");
			}
		}

		public static void SetDisplayListener (AdDisplayListener displayListener)
		{
			listener = displayListener;
		}
	}
}

// Stand-in for the Chartboost SDK (ChartboostSDK): no ad network is reached; interstitials are there
// once ads are auto-cached.
using System;

namespace ChartboostSDK {

	public class CBLocation {

		public static readonly CBLocation Default = new CBLocation ("Default");
		string name;

		CBLocation (string name)
		{
			this.name = name;
		}

		public override string ToString ()
		{
			return name;
		}
	}

	public enum CBImpressionError { Internal, NoAdFound }

	public static class Chartboost {

		static bool autoCache;

		public static void setAutoCacheAds (bool autoCacheAds)
		{
			autoCache = autoCacheAds;
			Console.WriteLine ("Chartboost auto-caching " + autoCacheAds);
		}

		public static bool hasInterstitial (CBLocation location)
		{
			return autoCache;
		}

		public static void showInterstitial (CBLocation location)
		{
			Console.WriteLine ("Chartboost interstitial " + (autoCache ? "shown at " : "not cached at ") + location);
		}

		public static void showRewardedVideo (CBLocation location)
		{
			Console.WriteLine ("Chartboost rewarded video " + (autoCache ? "shown at " : "not cached at ") + location);
		}

		public static void showMoreApps (CBLocation location)
		{
			Console.WriteLine ("Chartboost more apps shown at " + location);
		}
	}
}

// Stand-in for the Chartboost SDK (ChartboostSDK): no ad network is reached. The SDK says it is initialised
// when first used; auto-caching caches an interstitial and a rewarded video; a rewarded video is shown when
// the game's delegate lets it, and pays the reward set for it.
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

		const int rewardedVideoReward = 10;
		static bool initialized, autoCache, rewardedVideoCached;

		public static event Action<bool> didInitialize;
		public static event Action<CBLocation> didCloseRewardedVideo, didCacheRewardedVideo, didDisplayRewardedVideo;
#pragma warning disable 67 // no load fails, and nobody clicks or dismisses, here
		public static event Action<CBLocation, CBImpressionError> didFailToLoadRewardedVideo;
		public static event Action<CBLocation> didDismissRewardedVideo, didClickRewardedVideo;
#pragma warning restore 67
		public static event Func<CBLocation, bool> shouldDisplayRewardedVideo;
		public static event Action<CBLocation, int> didCompleteRewardedVideo;

		static void Use ()
		{
			if (!initialized) {
				initialized = true;
				didInitialize?.Invoke (true);
			}
		}

		static void CacheRewardedVideo (CBLocation location)
		{
			if (autoCache) {
				rewardedVideoCached = true;
				didCacheRewardedVideo?.Invoke (location);
			}
		}

		public static void setAutoCacheAds (bool autoCacheAds)
		{
			Use ();
			autoCache = autoCacheAds;
			Console.WriteLine ("Chartboost auto-caching " + autoCacheAds);
			CacheRewardedVideo (CBLocation.Default);
		}

		public static bool hasInterstitial (CBLocation location)
		{
			Use ();
			return autoCache;
		}

		public static void showInterstitial (CBLocation location)
		{
			Use ();
			Console.WriteLine ("Chartboost interstitial " + (autoCache ? "shown at " : "not cached at ") + location);
		}

		public static void showRewardedVideo (CBLocation location)
		{
			Use ();
			// Display, completion with a fixed reward of 10, and close all fire synchronously
			// inside this call, whereas the real SDK raises them later as the video plays and is
			// closed.
			bool show = rewardedVideoCached && (shouldDisplayRewardedVideo == null || shouldDisplayRewardedVideo (location));
			Console.WriteLine ("Chartboost rewarded video " + (show ? "shown at " : "not shown at ") + location);
			if (show) {
				rewardedVideoCached = false;
				didDisplayRewardedVideo?.Invoke (location);
				didCompleteRewardedVideo?.Invoke (location, rewardedVideoReward);
				didCloseRewardedVideo?.Invoke (location);
				CacheRewardedVideo (location);
			}
		}

		public static void showMoreApps (CBLocation location)
		{
			Use ();
			Console.WriteLine ("Chartboost more apps shown at " + location);
		}
	}
}

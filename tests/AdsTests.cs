/*
 * Tests the ad methods of the loaded scene's IntegrationManager by the console text that Scene.Run
 * captures, matched exactly or in part. Advertisement.NextResult and HZIncentivizedAd.NextResult
 * choose how the next shown video ends, so a test that changes them sets them back or relies on
 * SceneTest's reset. NoAds stores "NO" under ShowAds before running, and every ad method run
 * through it is expected to print nothing.
 */
using System.Collections.Generic;
using System.Reflection;
using Heyzap;
using UnityEngine.Advertisements;
using Xunit;

public class AdsTests : SceneTest {

	[Fact]
	public void AdmobBannerMadeAtStartIsShownAndHidden ()
	{
		// Banner 1 is the one created during Start (StartUpTests finds "AdMob banner 1 created" in
		// the start log), so showing and hiding it prints exactly two lines and makes no new
		// banner.
		Assert.Equal ("AdMob banner 1 shown\nAdMob banner 1 hidden\n", Scene.Run (() => { Manager.ShowBanner (); Manager.HideBanner (); }));
	}

	[Fact]
	public void AdmobInterstitialIsShownAndTheNextLoadedUnlessAdsAreRemoved ()
	{
		// After showing, the next interstitial is loaded with the google platform's id that Load
		// built ("google" + "-interstitial").
		Assert.Equal ("AdMob interstitial shown\nAdMob interstitial loaded: google-interstitial\n", Scene.Run (Manager.ShowAdmobInterstetials));
		Assert.Equal ("", NoAds (Manager.ShowAdmobInterstetials));
	}

	[Fact]
	public void AdmobRewardedVideoIsShownAndTheNextLoaded ()
	{
		Assert.Equal ("AdMob rewarded video shown\nAdMob rewarded video loaded: google-rewarded\n", Scene.Run (Manager.ShowAdmobRewardedVideo));
	}

	[Fact]
	public void UnityAdsVideosAreShownWhenReadyAndSkippableOnesNotOnceAdsAreRemoved ()
	{
		// Both are true because Advertisement reports ready once Initialize has run during Start.
		Assert.True (Manager.hasUnityAds_SkippableVideo () && Manager.hasUnityAds_RewardedVideo ());
		// The skippable video passes no placement, so "default placement" is printed; the rewarded
		// one uses UnityAds_zoneID, "rewardedVideo" from Load.
		Assert.Contains ("Unity Ads video shown: default placement", Scene.Run (Manager.ShowUnity_SkipableVideo));
		Assert.Contains ("Unity Ads video shown: rewardedVideo", Scene.Run (Manager.ShowUnityAds_RewardedVideo));
		Assert.Equal ("", NoAds (Manager.ShowUnity_SkipableVideo));
	}

	[Fact]
	public void UnityAdsRewardIsPaidOnlyWhenFinished ()
	{
		// A finished video pays 100 Cash: the pop-up message, the Cash label printing 100 and an
		// analytics event all appear.
		string finished = Scene.Run (() => Manager.ShowUnityAds_RewardedVideo ("Cash", 100));
		Assert.Contains ("MyPopup/Message: You have completed the video, collect your reward of 100 Cash", finished);
		Assert.Contains ("Cash: 100", finished);
		Assert.Contains ("Unity Reward Video / Completed / Cash 100", finished);

		Advertisement.NextResult = ShowResult.Skipped;
		Assert.Contains ("MyPopup/Title: Video Skipped", Scene.Run (() => Manager.ShowUnityAds_RewardedVideo ("Cash", 100)));
		Advertisement.NextResult = ShowResult.Failed;
		Assert.Contains ("MyPopup/Title: Video Failed", Scene.Run (() => Manager.ShowUnityAds_RewardedVideo ("Cash", 100)));
		Advertisement.NextResult = ShowResult.Finished;
		Manager.NeedPopup = false;
		// With NeedPopup off the reward is still paid, here to the Gold label.
		Assert.Contains ("Gold: 50", Scene.Run (() => Manager.ShowUnityAds_RewardedVideo ("Gold", 50)));
		// The prefs were cleared by SceneTest, so 100 is the first run alone: the skipped and
		// failed runs paid nothing, and the 50 went to gold.
		Assert.Equal (100, UnityEngine.PlayerPrefs.GetInt ("total_cash"));
	}

	[Fact]
	public void UnityAdsDoubleRewardPaysTheLevelsRewardAgainOnlyWhenCompleted ()
	{
		Advertisement.NextResult = ShowResult.Skipped;
		// The 0 argument is not what is paid: a finished video prints "Cash: 100", GameUp's reward
		// set in Load, and a skipped one prints no Cash line.
		Assert.DoesNotContain ("Cash", Scene.Run (() => Manager.ShowUnityAds_RewardedVideo ("DoubleReward", 0)));
		Advertisement.NextResult = ShowResult.Finished;
		Assert.Contains ("Cash: 100", Scene.Run (() => Manager.ShowUnityAds_RewardedVideo ("DoubleReward", 0)));
	}

	[Fact]
	public void HeyzapInterstitialIsShownWhenFetchedElseFetchedAndNotOnceAdsAreRemoved ()
	{
		Assert.True (Manager.hasHeyzappAds ());
		// The first call shows the interstitial fetched earlier; showing uses it up, so the second
		// call finds none available and only fetches.
		Assert.Equal ("Heyzap interstitial shown\n", Scene.Run (Manager.ShowHeyzApp_SkipableVideo_Or_Interstitial));
		Assert.Equal ("Heyzap interstitial fetched\n", Scene.Run (Manager.ShowHeyzApp_SkipableVideo_Or_Interstitial));
		Assert.Equal ("", NoAds (Manager.ShowHeyzApp_SkipableVideo_Or_Interstitial));
	}

	[Fact]
	public void HeyzapRewardedVideoPaysItsRewardOrShowsItsPopup ()
	{
		Assert.Contains ("Gold: 30", Scene.Run (() => Manager.ShowHeyzApp_RewardsVideo ("Gold", 30)));
		// A "Coin" reward is expected on the Cash label.
		Assert.Contains ("Cash: 20", Scene.Run (() => Manager.ShowHeyzApp_RewardsVideo ("Coin", 20)));
		Assert.Contains ("MyPopup/Title: Get your reward", Scene.Run (Manager.ShowHeyzApp_RewardsVideo));
		HZIncentivizedAd.NextResult = "incentivized_result_incomplete";
		Assert.Contains ("MyPopup/Title: Video incompleted", Scene.Run (Manager.ShowHeyzApp_RewardsVideo));

		// Showing the incentivized ad directly uses up the fetched video, so the manager's next
		// call finds none available and shows nothing.
		Scene.Run (HZIncentivizedAd.Show);
		string unavailable = Scene.Run (Manager.ShowHeyzApp_RewardsVideo);
		Assert.Contains ("MyPopup/Title: Video Unavailable", unavailable);
		Assert.DoesNotContain ("shown", unavailable);
	}

	[Fact]
	public void ChartboostInterstitialAndMoreAppsAreShownAndTheInterstitialNotOnceAdsAreRemoved ()
	{
		Assert.Contains ("MyPopup/Message: Chartboost initialize status True (CB Init)", Scene.StartLog);
		Assert.True (Manager.hasCBInterstitials ());
		Assert.Equal ("Chartboost interstitial shown at Default\n", Scene.Run (Manager.ShowChartBoost_Interstitial));
		Assert.Equal ("Chartboost more apps shown at Default\n", Scene.Run (Manager.ShowMoreGames));
		Assert.Equal ("", NoAds (Manager.ShowChartBoost_Interstitial));
	}

	[Fact]
	public void ChartboostRewardedVideoEventsAreLoggedNewestFirstTwentyKept ()
	{
		// Each of five runs of the Chartboost rewarded video is expected to print the completion
		// with reward 10 at the Default location.
		for (int i = 0; i < 5; i++) {
			Assert.Contains ("didCompleteRewardedVideo: reward 10 at location Default", Scene.Run (Manager.ShowChartBoost_RewardedVideo));
		}
		// delegateHistory is private, so it is read by reflection; its entries end with a newline.
		var log = (List<string>) typeof (IntegrationManager).GetField ("delegateHistory", BindingFlags.Instance | BindingFlags.NonPublic).GetValue (Manager);
		// Five runs give more than twenty events, yet exactly twenty are kept.
		Assert.Equal (20, log.Count);
		// Index 0 holds the newest event: the last run ends by caching the next video, just after
		// closing the current one.
		Assert.Equal ("didCacheRewardedVideo: Default\n", log [0]);
		Assert.Equal ("didCloseRewardedVideo: Default\n", log [1]);
	}
}

/*
 * Checks what Load's Awake and Start leave behind: the AdMob ids of all three platforms copied
 * into GoogleMobileAdSettings, Unity Ads, Heyzap and the banner started, and the store and game
 * service connected.
 */
using SA.Common.Pattern;
using UnityEngine;
using Xunit;

public class StartUpTests : SceneTest {

	[Fact]
	public void StartJoinsEachServiceAndASecondManagerIsDestroyed ()
	{
		IntegrationManager second = new GameObject ("IntegrationManager").AddComponent<IntegrationManager> ();
		Program.Send (second, "Awake");

		// The second manager's Awake destroys it, so it tests false through Object's bool
		// operator, while Instance stays the scene's manager.
		Assert.False (second);
		Assert.Same (Manager, IntegrationManager.Instance);
		Assert.Equal ("google-banner", GoogleMobileAdSettings.Instance.Android_BannersUnitId);
		Assert.Equal ("ios-interstitial", GoogleMobileAdSettings.Instance.IOS_InterstisialsUnitId);
		Assert.Equal ("windows-rewarded", GoogleMobileAdSettings.Instance.WP8_RewardedVideoAdUnitId);
		Assert.Contains ("AdMob banner 1 created: google-banner", Scene.StartLog);
		Assert.Contains ("Unity Ads initialized: game android-game-id, test mode True", Scene.StartLog);
		Assert.Contains ("Heyzap started: heyzap-publisher-id", Scene.StartLog);
		Assert.True (UM_InAppPurchaseManager.Client.IsConnected);
		Assert.Equal (UM_ConnectionState.CONNECTED, Singleton<UM_GameServiceManager>.Instance.ConnectionSate);
	}
}

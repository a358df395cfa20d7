/*
 * Tests purchases, prices, analytics, notifications and sharing through the loaded scene's
 * IntegrationManager. SceneTest leaves the store connected but unpaid; a test sets Pays or
 * IsConnected to reach the other outcomes and reads the results from PlayerPrefs and from the
 * output that Scene.Run captures.
 */
using System.Text.RegularExpressions;
using SA.Common.Pattern;
using UnityEngine;
using Xunit;

public class StoreAndServicesTests : SceneTest {

	[Fact]
	public void PaidProductsAreDeliveredEachWithItsPopupAndAnalyticsEvent ()
	{
		ChristmasOffers offers = Object.FindObjectOfType<ChristmasOffers> ();
		UM_InAppPurchaseManager.Client.Pays = true;
		string log = Scene.Run (() => {
			foreach (string id in new [] { "cp_1", "cp_2", "cp_3", "gp_1", "gp_2", "gp_3", "remove_ads", "unlock_all" }) {
				Manager.Purchase_Consumable (id);
			}
			// The offers are shown again before unlock_levels; FindObjectOfType skips objects that
			// are not active, so an object is only found while it is shown. Over the run, 843 then
			// counts two hides.
			offers.gameObject.SetActive (true);
			Manager.Purchase_Consumable ("unlock_levels");
		});
		Assert.Equal (26000, PlayerPrefs.GetInt ("total_cash"));
		Assert.Equal (700, PlayerPrefs.GetInt ("total_gold"));
		Assert.Equal ("NO", PlayerPrefs.GetString ("ShowAds"));
		Assert.Equal ("Done", PlayerPrefs.GetString ("Christmas_All_Items"));
		Assert.Equal ("Done", PlayerPrefs.GetString ("Christmas_All_Levels"));
		Assert.Equal (2, Regex.Matches (log, "ChristmasOffers hidden").Count);
		// Nine is the eight ids in the loop plus unlock_levels, each paid and each with a pop-up.
		Assert.Equal (9, Regex.Matches (log, "MyPopup/Title: Purchase success").Count);
		// Each event hit carries the tracking id that Load gave the manager.
		Assert.Equal (9, Regex.Matches (log, "UA-0000000-1 event hit: Inapp Purchases / Purchased").Count);
	}

	[Fact]
	public void PurchaseFailuresShowTheirPopups ()
	{
		Assert.Contains ("MyPopup/Title: Billing Initiated Success", Scene.StartLog);
		// Pays is false from SceneTest, so gp_1, named Gold Pack 50, fails and no gold is stored.
		Assert.Contains ("MyPopup/Message: Purchased Status : Gold Pack 50 Failed", Scene.Run (() => Manager.Purchase_Consumable ("gp_1")));
		Assert.Equal (0, PlayerPrefs.GetInt ("total_gold"));

		UM_InAppPurchaseManager.Client.Pays = true;
		// This first purchase succeeds and prints outside Run; buying again then gives "Already
		// purchased".
		Manager.Purchase_NonConsumable ("remove_ads");
		Assert.Contains ("MyPopup/Title: Already purchased", Scene.Run (() => Manager.Purchase_NonConsumable ("remove_ads")));

		// While disconnected, both kinds of purchase show an Error pop-up, and cp_1 pays no cash.
		UM_InAppPurchaseManager.Client.IsConnected = false;
		Assert.Contains ("MyPopup/Title: Error", Scene.Run (() => Manager.Purchase_Consumable ("cp_1")));
		Assert.Contains ("MyPopup/Title: Error", Scene.Run (() => Manager.Purchase_NonConsumable ("unlock_all")));
		Assert.Equal (0, PlayerPrefs.GetInt ("total_cash"));
	}

	[Fact]
	public void PriceIsTheStoresPrice ()
	{
		// "$2.99" is the price the store client reports for gp_2.
		Assert.Equal ("$2.99", Manager.getLocalizePrice ("gp_2"));
	}

	[Fact]
	public void TestPurchaseBuysTheStoresTestProductOnlyWhenSetOn ()
	{
		// With TestInAppPurchases off, TestPurchase prints nothing; once on, it buys
		// android.test.purchased, which fails unpaid.
		Manager.TestInAppPurchases = false;
		Assert.Equal ("", Scene.Run (Manager.TestPurchase));
		Manager.TestInAppPurchases = true;
		Assert.StartsWith ("Store: android.test.purchased not paid\nMyPopup/Title: Purchase Failed", Scene.Run (Manager.TestPurchase));
	}

	[Fact]
	public void AnalyticsHitsReachTheTrackerWithItsId ()
	{
		Assert.Contains ("Google Analytics tracking UA-0000000-1", Scene.StartLog);
		// An event hit without a value is sent with -1.
		Assert.Equal ("Google Analytics UA-0000000-1 screen hit: Menu\n"
			+ "Google Analytics UA-0000000-1 event hit: Shop / Open / Gold / -1\n"
			+ "Google Analytics UA-0000000-1 event hit: Shop / Buy / Gold / 5\n",
			Scene.Run (() => { Manager.UpdateAnalytics ("Menu"); Manager.UpdateAnalytics ("Shop", "Open", "Gold"); Manager.UpdateAnalytics ("Shop", "Buy", "Gold", 5); }));
	}

	[Fact]
	public void NotificationsAreScheduledOnPauseCancelledOnResumeAndALaunchPaysItsReward ()
	{
		// Pausing schedules each notificationmanager entry in order, with ids 0 and 1, the seconds
		// set in Load and the product name "Example" before the text; resuming cancels both.
		Assert.Equal ("Local notification 0 scheduled in 86400 s: Example: Your daily gold is waiting\n"
			+ "Local notification 1 scheduled in 259200 s: Example: Come back and play\n"
			+ "2 local notifications cancelled\n",
			Scene.Run (() => { Manager.OnApplicationPause (true); Manager.OnApplicationPause (false); }));

		AndroidNotificationManager device = Singleton<AndroidNotificationManager>.Instance;
		// Id 0 is the rewarded entry (Gold, 10), so only that launch adds gold, and total_gold
		// ends at 10; id 1 only shows its pop-up.
		device.LaunchNotificationId = 0;
		string rewarded = Scene.Run (device.LocadAppLaunchNotificationId);
		device.LaunchNotificationId = 1;
		string plain = Scene.Run (device.LocadAppLaunchNotificationId);
		// Restores the null that Load set.
		device.LaunchNotificationId = null;
		Assert.Contains ("MyPopup/Message: App was laucnhed with notification id: 0", rewarded);
		Assert.Contains ("Gold: 10", rewarded);
		Assert.Contains ("MyPopup/Message: App was laucnhed with notification id: 1", plain);
		Assert.Equal (10, PlayerPrefs.GetInt ("total_gold"));
	}

	[Fact]
	public void SharingSharesTheDescriptionWithTheTextureOrAScreenshot ()
	{
		// The texture is Load's 512x512 ShareTexture and the screenshot is Screen's 1080x1920; the
		// text variants add no picture.
		string shared = "Shared to {0}: \"I'm playing this game!\"{1}\n", texture = " with a 512x512 picture", screenshot = " with a 1080x1920 picture";
		Assert.Equal (string.Format (shared, "Facebook", "") + string.Format (shared, "Facebook", screenshot) + string.Format (shared, "Facebook", texture)
			+ string.Format (shared, "the share sheet as \"Example\"", "") + string.Format (shared, "the share sheet as \"Example\"", screenshot)
			+ string.Format (shared, "Twitter", "") + string.Format (shared, "Twitter", screenshot) + string.Format (shared, "WhatsApp", texture),
			Scene.Run (() => {
				Manager.Share_Facebook_Text ();
				Manager.Share_Facebook_ScreenShot ();
				Manager.Share_Facebook_Texture ();
				Manager.Share_Native_Text ();
				Manager.Share_Native_ScreenShot ();
				Manager.Share_Twitter_text ();
				Manager.Share_Twitter_ScreenShot ();
				Manager.Share_WhatsApp_Texture ();
			}));

		Manager.ShareType = IntegrationManager.typeOfSharing.Twitter_ScreenShot;
		// Share follows ShareType, here Twitter with a screenshot; afterwards ShareType goes back
		// to Load's value.
		string byType = Scene.Run (Manager.Share);
		Manager.ShareType = IntegrationManager.typeOfSharing.Facebook_Texture;
		Assert.Equal (string.Format (shared, "Twitter", screenshot), byType);
	}
}

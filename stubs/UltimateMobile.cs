// Stand-in for Stan's Assets Ultimate Mobile plug-in (UM_*): AdMob ads with the Android unit ids, billing
// against Google Play's listing, game services and sharing. No network, store or account is reached.
// The store answers unpaid: every purchase fails unless a test's own call sets Pays.
using System;
using System.Collections.Generic;
using UnityEngine;
using SA.Common.Models;

public static class UM_AdManager {

	static bool interstitialLoaded, rewardedVideoLoaded;
	static int banners;

	public static void ResetActions ()
	{
	}

	public static void Init ()
	{
		Console.WriteLine ("AdMob initialized");
	}

	public static void StartInterstitialAd ()
	{
		Console.WriteLine ("AdMob interstitial started: " + GoogleMobileAdSettings.Instance.Android_InterstisialsUnitId);
	}

	public static void LoadInterstitialAd ()
	{
		interstitialLoaded = Load ("interstitial", GoogleMobileAdSettings.Instance.Android_InterstisialsUnitId);
	}

	public static void ShowInterstitialAd ()
	{
		interstitialLoaded = Show ("interstitial", interstitialLoaded);
	}

	public static void LoadRewardedVideoAd ()
	{
		rewardedVideoLoaded = Load ("rewarded video", GoogleMobileAdSettings.Instance.Android_RewardedVideoAdUnitId);
	}

	public static void ShowRewardedVideoAd ()
	{
		rewardedVideoLoaded = Show ("rewarded video", rewardedVideoLoaded);
	}

	static bool Load (string kind, string unitId)
	{
		Console.WriteLine ("AdMob " + kind + " loaded: " + unitId);
		// Loading always succeeds at once here; a real AdMob load runs in the background and can
		// fail.
		return true;
	}

	// Shows the ad when one is loaded; it is used up either way.
	static bool Show (string kind, bool loaded)
	{
		Console.WriteLine ("AdMob " + kind + (loaded ? " shown" : " not loaded"));
		return false;
	}

	public static int CreateAdBanner (TextAnchor anchor, GADBannerSize size)
	{
		banners++;
		Console.WriteLine ("AdMob banner " + banners + " created: " + GoogleMobileAdSettings.Instance.Android_BannersUnitId + ", " + size + " at " + anchor);
		return banners;
	}

	public static void ShowBanner (int id)
	{
		Banner (id, " shown");
	}

	public static void HideBanner (int id)
	{
		Banner (id, " hidden");
	}

	static void Banner (int id, string done)
	{
		Console.WriteLine (id > 0 && id <= banners ? "AdMob banner " + id + done : "AdMob has no banner " + id);
	}
}

public class UM_InAppProduct {
	public string id, DisplayName;
}

public class UM_PurchaseResult : Result {
	public UM_InAppProduct product;
}

public class UM_BillingConnectionResult : Result {
}

public class UM_InAppPurchaseManager {

	public static readonly UM_InAppPurchaseManager Client = new UM_InAppPurchaseManager ();

	public bool Pays;
	public bool IsConnected;
	public event Action<UM_BillingConnectionResult> OnBillingConnectFinishedAction = delegate { };
	public event Action<UM_PurchaseResult> OnPurchaseFinished = delegate { };
	List<string> purchased = new List<string> ();

	public void Connect ()
	{
		IsConnected = true;
		Console.WriteLine ("Billing connected");
		// The result is raised synchronously and always succeeds, unlike Google Play billing,
		// which connects asynchronously and can fail.
		OnBillingConnectFinishedAction (new UM_BillingConnectionResult { isSuccess = true });
	}

	public void Purchase (string productId)
	{
		AndroidProduct details = AndroidInAppPurchaseManager.Client.Inventory.GetProductDetails (productId);
		var product = new UM_InAppProduct { id = productId, DisplayName = details == null ? productId : details.Title };
		Console.WriteLine ("Store: " + productId + (Pays ? " paid" : " not paid"));
		if (Pays) {
			purchased.Add (productId);
		}
		// OnPurchaseFinished fires during this call with no purchase dialog; the real store
		// answers only after the user acts on Google Play's purchase screen.
		OnPurchaseFinished (new UM_PurchaseResult { isSuccess = Pays, product = product });
	}

	public bool IsProductPurchased (string productId)
	{
		return purchased.Contains (productId);
	}
}

public enum UM_ConnectionState { DISCONNECTED, CONNECTED }

public class UM_GameServiceManager {

	public UM_ConnectionState ConnectionSate { get; private set; }

	public void Connect ()
	{
		ConnectionSate = UM_ConnectionState.CONNECTED;
		Console.WriteLine ("Game services connected");
	}
}

public static class UM_ShareUtility {

	public static void FacebookShare (string message, Texture2D texture = null)
	{
		Share ("Facebook", message, texture);
	}

	public static void TwitterShare (string status, Texture2D texture = null)
	{
		Share ("Twitter", status, texture);
	}

	public static void ShareMedia (string caption, string message, Texture2D texture = null)
	{
		Share ("the share sheet as \"" + caption + "\"", message, texture);
	}

	public static void WhatsappShare (string message, Texture2D texture)
	{
		Share ("WhatsApp", message, texture);
	}

	static void Share (string where, string text, Texture2D texture)
	{
		Console.WriteLine ("Shared to " + where + ": \"" + text + "\"" + (texture ? " with a " + texture.width + "x" + texture.height + " picture" : ""));
	}
}

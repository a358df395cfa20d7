using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using Heyzap;
using SA.Analytics.Google;
using UnityEngine.UI;
using ChartboostSDK;
using System.Xml.Serialization;
using SA.Common.Models;
using UnityEngine.Advertisements;
using SA.Common.Pattern;

public class IntegrationManager : MonoBehaviour {

	public bool NeedPopup;
	public GameObject CanvasObj;
	public GameObject PopUpObj;

	[Header("\t***Google Ads Settings***")]
	public myPlatform[] Settings;
	int banner;
	public Text BannerValuestatus;

	[Tooltip("Please enter the Unity ID according to your plateform ~AldeVia")]
	public string UnityAds_AndroidID = string.Empty;
	public string UnityAds_iOSID = string.Empty;
	public string UnityAds_zoneID = string.Empty;

	[Header("\t***Unity Ads Settings***")]
	[Space(10f)]
	public bool UnityTestAds;

	//REWARDED VIDEOS
	int _value;
	string _reward;

	[Header("\t***Heyzapp Ads Settings***")]
	[TextArea]
	[Space(10)]
	public string HeyzappID = string.Empty;

	[Header("\t***Google Analytics Settings***")]
	[Tooltip("Please enter the Google Analytics Tracking ID ~AldeVia")]
	[Space(10)]
	public string AnalyticsID = string.Empty;

	[Header("\t***Social Sharing Settings***")]
	[Space(10)]
	public bool CanShare = true;

	[Header("\t***In-App Purchases Settings***")]
	[Space(10)]
	public bool TestInAppPurchases;

	[Tooltip("Please create the notification that you want to be in your game.Also it has settings fo rewards after this notification ~AldeVia")]
	[Space(10)]
	[Header("\t***Local Notifications Settings***")]
	public NotificationManager[] notificationmanager;

	[TextArea]
	public string Description;
	public Texture2D ShareTexture;
	public typeOfSharing ShareType;
	[Space(10)]
	[Header("\t***Google Play Services***")]
	[Tooltip("Is this game has serviice then check it ~AldeVia")]
	public bool hasServices;


	private static bool ObjCreated;
	List<string> delegateHistory = new List<string> (); 	

	[System.Serializable]
	public class myPlatform
	{
		public enum typeOfPlatform{Google,Windows,IOS};
		public typeOfPlatform PlatformType;

		[Space (10f)]
		[Tooltip("Please enter the Banner ads ID ~AldeVia")]
		public string AdmobBannerID = string.Empty;

		[Tooltip("Please enter the Admob interstitial ads ID ~AldeVia")]
		[Space (10f)]
		public string AdmobInterstetialID = string.Empty;

		[Tooltip("Please enter the Admob rewarded video ads ID ~AldeVia")]
		[Space (10f)]
		public string AdmobRewardedVideoID = string.Empty;

		public string getBannerID ()
		{
			return AdmobBannerID;
		}

		public string getInterstitialID ()
		{
			return AdmobInterstetialID;
		}

		public string getRewardedID ()
		{
			return AdmobRewardedVideoID;
		}
	}

	[System.Serializable]
	public class InAppsManager
	{
		public Consumable[] Consumable;
		public NonConsumable[] NonConsumable;
	}

	[System.Serializable]
	public class Consumable
	{
		public string BundleID;
		public int Cash;
		public int Coins;
	}

	[System.Serializable]
	public class NonConsumable
	{
		public string BundleID;
		public string PlayerPrefs;
	}

	[System.Serializable]
	public class NotificationManager
	{ 
		public string Description;
		public int Seconds;
		public bool isRewarded;

		public enum rType{ Cash,Gold,Coins } 
		public rType TypeOfReward;
		public int ValueRewards;    
	}	

	public enum typeOfSharing{ Native_Text,Native_ScreenShot,Facebook_Text,Facebook_ScreenShot,Facebook_Texture,WhatsApp,Twitter_text,Twitter_ScreenShot };

	//Singleton
	protected static IntegrationManager _instance = null;
	public static IntegrationManager Instance
	{
		get
		{
			if(_instance == null)
			{
				_instance = FindObjectOfType(typeof(IntegrationManager)) as IntegrationManager;
			}		
			return _instance;
		}
	}

	public void StartAdmob()
	{	
		if (PlayerPrefs.GetString ("ShowAds") == "NO") {
			return;
		}
		for (int i = 0; i < Settings.Length; i++) {
			if (Settings [i].PlatformType == myPlatform.typeOfPlatform.Google) {
				GoogleMobileAdSettings.Instance.Android_BannersUnitId = Settings [i].getBannerID ();
				GoogleMobileAdSettings.Instance.Android_InterstisialsUnitId = Settings [i].getInterstitialID ();
				GoogleMobileAdSettings.Instance.Android_RewardedVideoAdUnitId = Settings [i].getRewardedID ();
			} else if (Settings [i].PlatformType == myPlatform.typeOfPlatform.IOS) {
				GoogleMobileAdSettings.Instance.IOS_BannersUnitId = Settings [i].getBannerID ();
				GoogleMobileAdSettings.Instance.IOS_InterstisialsUnitId = Settings [i].getInterstitialID ();
				GoogleMobileAdSettings.Instance.IOS_RewardedVideoAdUnitId = Settings [i].getRewardedID ();
			} else if (Settings [i].PlatformType == myPlatform.typeOfPlatform.Windows) {
				GoogleMobileAdSettings.Instance.WP8_BannersUnitId = Settings [i].getBannerID ();
				GoogleMobileAdSettings.Instance.WP8_InterstisialsUnitId = Settings [i].getInterstitialID ();
				GoogleMobileAdSettings.Instance.WP8_RewardedVideoAdUnitId = Settings [i].getRewardedID ();
			}
		}
		UM_AdManager.ResetActions ();

		UM_AdManager.Init ();

		UM_AdManager.StartInterstitialAd ();
		UM_AdManager.LoadInterstitialAd ();
		UM_AdManager.LoadRewardedVideoAd ();
		banner = UM_AdManager.CreateAdBanner(TextAnchor.LowerCenter, GADBannerSize.SMART_BANNER);

	}
	public void ShowBanner(){
		if (banner != 0) {
			UM_AdManager.ShowBanner (banner);
		}
	}
	public void HideBanner(){
		UM_AdManager.HideBanner (banner);
	}

	public void ShowAdmobInterstetials(){
		if (PlayerPrefs.GetString ("ShowAds") == "NO") {
			return;
		}

		UM_AdManager.ShowInterstitialAd ();
		UM_AdManager.LoadInterstitialAd ();

	}

	public void ShowAdmobRewardedVideo(){
		UM_AdManager.ShowRewardedVideoAd ();
		UM_AdManager.LoadRewardedVideoAd ();
	}

	/*===================================UNITY ADS==================================*/

	public void StartUnityAds()
	{
		string appKey = null;
		#if UNITY_ANDROID
		appKey = UnityAds_AndroidID;
		#elif UNITY_IOS
		appKey = UnityAds_iOSID;
		#endif

		if (string.IsNullOrEmpty(appKey)) {
			Debug.LogError("Failed to initialize Unity Ads. Game ID is null or empty.");
			return;
		}

		if(!Advertisement.isSupported) {
			Debug.LogWarning("Unable to initialize Unity Ads. Platform not supported.");
			return;
		}

		if(Advertisement.isInitialized){
			Debug.Log("Unity Ads is already initialized.");
			return;
		}

		Debug.Log(string.Format("Initialize Unity Ads using Game ID {0} with Test Mode {1}.", appKey, UnityTestAds ? "enabled" : "disabled"));
		if(UnityTestAds){
			Advertisement.Initialize(appKey ,UnityTestAds);
		}
		else{
			Advertisement.Initialize(appKey);
		}

	}
	public bool hasUnityAds_SkippableVideo()
	{
		return (Advertisement.IsReady ());
	}
	public bool hasUnityAds_RewardedVideo()
	{
		return (Advertisement.IsReady (UnityAds_zoneID));
	}

	public void ShowUnity_SkipableVideo(){
		if (PlayerPrefs.GetString ("ShowAds") == "NO") {
			return;
		}
		if (Advertisement.IsReady()) {
		Advertisement.Show ();
		}
	}
	public void ShowUnityAds_RewardedVideo(string typeOfReward,int valueOfReward)
	{
		if (Advertisement.IsReady (UnityAds_zoneID)) {
			_value = valueOfReward;
			_reward = typeOfReward;
			var options = new ShowOptions { resultCallback = HandleShowResult };
			Advertisement.Show (UnityAds_zoneID, options);
		}
	}

	public void ShowUnityAds_RewardedVideo()
	{
		if (Advertisement.IsReady (UnityAds_zoneID)) {
			Advertisement.Show (UnityAds_zoneID);
		}
	}

	void HandleShowResult(ShowResult result)
	{
		switch (result)
		{
		case ShowResult.Finished:
			Debug.Log ("Video completed. User rewarded credits.");
			if (_reward.Equals ("DoubleReward")) {
				GameUp gameup = FindObjectOfType<GameUp> ();
				gameup.doubleReward ("completed");
			} else {

				if (NeedPopup) {
					GameObject Popup = Instantiate (PopUpObj);
					Popup.name = "MyPopup";
					Popup.transform.SetParent (CanvasObj.transform, false);
					string Message = "You have completed the video, collect your reward of " + _value.ToString () + " " + _reward;
					Popup.GetComponent<PopUp> ().setPopUp ("Get your reward", Message, "Collect", "ok");			

					Instance.UpdateAnalytics ("Unity Reward Video", "Completed", "Cash 100");
				}
				PayReward (_reward, _value);
			}
			break;
		case ShowResult.Skipped:
			Debug.LogWarning ("Video was skipped.");
			if (_reward.Equals ("DoubleReward")) {
				GameUp gameup = FindObjectOfType<GameUp> ();
				gameup.doubleReward ("incomplete");
			} else {
				if (NeedPopup) {
					GameObject Popup = Instantiate (PopUpObj);
					Popup.name = "MyPopup";
					Popup.transform.SetParent (CanvasObj.transform, false);
					Popup.GetComponent<PopUp> ().setPopUp ("Video Skipped", "You have skipped the video, try again ", "OK", "ok");	
				}
			}

                break;
		case ShowResult.Failed:
			Debug.LogError ("Video failed to show.");
			if (_reward.Equals ("DoubleReward")) {
				GameUp gameup = FindObjectOfType<GameUp> ();
				gameup.doubleReward ("failed");
			} else {
				if (NeedPopup) {
					GameObject Popup = Instantiate (PopUpObj);
					Popup.name = "MyPopup";
					Popup.transform.SetParent (CanvasObj.transform, false);
					Popup.GetComponent<PopUp> ().setPopUp ("Video Failed", "Check you internet connection", "OK", "ok");			        
				}
			}
			break;
		}
	}

	void LocalNotifications()
	{

		AndroidNotificationBuilder[] localNotifications= new AndroidNotificationBuilder[notificationmanager.Length];

		for (int i = 0; i < notificationmanager.Length; i++) {
			localNotifications[i] = new AndroidNotificationBuilder(i, Application.productName, notificationmanager[i].Description , notificationmanager[i].Seconds);
			localNotifications [i].SetIconName ("notification_icon_name");
			localNotifications [i].SetSoundName ("notification_sound_name");
			localNotifications [i].SetVibration (true);
			Singleton<AndroidNotificationManager>.Instance.ScheduleLocalNotification (localNotifications [i]);
		}   
	}

	void LoadLaunchNotification() {

		Singleton<AndroidNotificationManager>.Instance.OnNotificationIdLoaded += OnNotificationIdLoaded;
		Singleton<AndroidNotificationManager>.Instance.LocadAppLaunchNotificationId ();
	}

	public void OnApplicationPause(bool pauseStatus) {
		if (pauseStatus) {
			LocalNotifications ();
		} else {
			Singleton<AndroidNotificationManager>.Instance.CancelAllLocalNotifications();
		}
	}	

	void OnNotificationIdLoaded(int notificationid) {
		if (NeedPopup) {
			GameObject Popup = Instantiate (PopUpObj);
			Popup.name = "MyPopup";
			Popup.transform.SetParent (CanvasObj.transform, false);
			string Message = "App was laucnhed with notification id: " + notificationid.ToString() + " (Local Notifications)" ;
			Popup.GetComponent<PopUp> ().setPopUp ("Notification ", Message, "OK", "ok");			
		}
		if (notificationmanager [notificationid].isRewarded) {
			PayReward (notificationmanager [notificationid].TypeOfReward.ToString (), notificationmanager [notificationid].ValueRewards);
		}
	}

	/*===================================START DECLARING HEYZAPP ADS==================================*/
	public void StartHeyzApp()
	{

		if (HeyzappID != string.Empty) {
			HeyzapAds.Start (HeyzappID, HeyzapAds.FLAG_NO_OPTIONS);
			HeyzappFetch ();
		}
	}

	public void HeyzappFetch()
	{
		HZInterstitialAd.Fetch ();
		HZIncentivizedAd.Fetch ();
	}

	public void ShowHeyzApp_SkipableVideo_Or_Interstitial(){
		if (PlayerPrefs.GetString ("ShowAds") == "NO") {
			return;
		}
		if (HZInterstitialAd.IsAvailable ()) {
			HZInterstitialAd.Show ();
		} else {
			HZInterstitialAd.Fetch ();
		}
	}
	public bool hasHeyzappAds()
	{
		return(HZInterstitialAd.IsAvailable ());
	}
	public void ShowHeyzApp_RewardsVideo(string typeOfReward,int valueOfReward)
	{			
		if (HZIncentivizedAd.IsAvailable ()) {
			HZIncentivizedAd.AdDisplayListener listener = delegate(string adState, string adTag) {
				if (adState.Equals("incentivized_result_complete")) {
					if(typeOfReward.Equals("Cash") || typeOfReward.Equals("Gold") || typeOfReward.Equals("Coin"))
					{
						PayReward (typeOfReward, valueOfReward);
					}
				}
				if (adState.Equals ("incentivized_result_incomplete")) {
				}
			};
			HZIncentivizedAd.SetDisplayListener (listener);
			HZIncentivizedAd.Show ();
		}
		HZIncentivizedAd.Fetch ();
	}

	public void ShowHeyzApp_RewardsVideo()
	{			
		if (HZIncentivizedAd.IsAvailable ()) {
			HZIncentivizedAd.AdDisplayListener listener = delegate(string adState, string adTag) {
				if (adState.Equals("incentivized_result_complete")) {
					if (NeedPopup) {
						GameObject Popup = Instantiate (PopUpObj);
						Popup.name = "MyPopup";
						Popup.transform.SetParent (CanvasObj.transform, false);
						Popup.GetComponent<PopUp> ().setPopUp ("Get your reward", "You have completed the video, collect your reward", "Collect", "ok");			
					}

				}
				if (adState.Equals ("incentivized_result_incomplete")) {
					if (NeedPopup) {
						GameObject Popup = Instantiate (PopUpObj);
						Popup.name = "MyPopup";
						Popup.transform.SetParent (CanvasObj.transform, false);
						Popup.GetComponent<PopUp> ().setPopUp ("Video incompleted", "Check you internet connection", "OK", "ok");			
					}
				}
			};
			HZIncentivizedAd.SetDisplayListener (listener);
			HZIncentivizedAd.Show ();
		} else {
			if (NeedPopup) {
				GameObject Popup = Instantiate (PopUpObj);
				Popup.name = "MyPopup";
				Popup.transform.SetParent (CanvasObj.transform, false);
				Popup.GetComponent<PopUp> ().setPopUp ("Video Unavailable", "Check you internet connection", "OK", "ok");			
			}
		}
		HZIncentivizedAd.Fetch ();
	}

	void PayReward(string typeOfReward,int valueOfReward)
	{
		GameController gameController = FindObjectOfType<GameController> ();
		if (typeOfReward.Equals ("Gold")) {
			gameController.UpdateGold (valueOfReward);
		} else {
			gameController.UpdateCash (valueOfReward);
		}
	}
	/*===================================END DECLARING HEYZAPP ADS==================================*/

	/*===================================START DECLARING ANALYTICS===================================*/
	public void StartGoogleAnalytics()
	{
		Manager.SetTrackingId(AnalyticsID);
		Manager.StartTracking ();
	}	

	public void UpdateAnalytics(string ScreenName)
	{
		Manager.Client.SendScreenHit (ScreenName);
	}
	public void UpdateAnalytics(string Cat,string Act,string Label)
	{
		Manager.Client.SendEventHit (Cat, Act, Label, -1);
	}
	public void UpdateAnalytics(string Cat,string Act,string Label,int value)
	{
		Manager.Client.SendEventHit (Cat, Act, Label,value);
	}
	/*===================================END DECLARING ANALYTICS==================================*/

	void OnConnectFinished(UM_BillingConnectionResult result) {

		if(result.isSuccess) {
			if (NeedPopup) {
				GameObject Popup = Instantiate (PopUpObj);
				Popup.name = "MyPopup";
				Popup.transform.SetParent (CanvasObj.transform, false);
				Popup.GetComponent<PopUp> ().setPopUp ("Billing Initiated Success", "Successful to purchased (inapp)", "OK", "ok");			
			}
		} else {
			if (NeedPopup) {
				GameObject Popup = Instantiate (PopUpObj);
				Popup.name = "MyPopup";
				Popup.transform.SetParent (CanvasObj.transform, false);
				Popup.GetComponent<PopUp> ().setPopUp ("Billing Initiated Failed", "Failed to purchased (inapp)", "OK", "ok");				
			}
		}
	}

	void OnPurchaseFlowFinishedAction(UM_PurchaseResult result) {
		UM_InAppPurchaseManager.Client.OnPurchaseFinished -= OnPurchaseFlowFinishedAction;

		if(result.isSuccess) {

			if (NeedPopup) {
				string Message = string.Empty;
				GameObject Popup = Instantiate (PopUpObj);
				Popup.name = "MyPopup";
				Popup.transform.SetParent (CanvasObj.transform, false);
				GameController gameController = FindObjectOfType<GameController> ();



				if (result.product.id == "cp_1") {
					Message = "Congrats! you got Cash Pack of 1000";
					PlayerPrefs.SetInt ("total_cash", PlayerPrefs.GetInt ("total_cash") + 1000);
					gameController.UpdateCash (0);
					UpdateAnalytics ("Inapp Purchases", "Purchased","Cash Pack cp_1");
				} else if (result.product.id == "cp_2") {
					Message = "Congrats! you got Cash Pack of 5000";
					PlayerPrefs.SetInt ("total_cash", PlayerPrefs.GetInt ("total_cash") + 5000);
					gameController.UpdateCash (0);
					UpdateAnalytics ("Inapp Purchases", "Purchased","Cash Pack cp_2");
				} else if (result.product.id == "cp_3") {
					Message = "Congrats! you got Cash Pack of 20000";
					PlayerPrefs.SetInt ("total_cash", PlayerPrefs.GetInt ("total_cash") + 20000);
					gameController.UpdateCash (0);
					UpdateAnalytics ("Inapp Purchases", "Purchased","Cash Pack cp_3");
				} else if (result.product.id == "gp_1") {
					Message = "Congrats! you got Gold Pack of 50";
					PlayerPrefs.SetInt ("total_gold",PlayerPrefs.GetInt("total_gold") + 50);
					gameController.UpdateGold (0);
					UpdateAnalytics ("Inapp Purchases", "Purchased","Gold Pack gp_1");
				} else if (result.product.id == "gp_2") {
					Message = "Congrats! you got Gold Pack of 150";
					PlayerPrefs.SetInt ("total_gold",PlayerPrefs.GetInt("total_gold") + 150);
					gameController.UpdateGold (0);
					UpdateAnalytics ("Inapp Purchases", "Purchased","Gold Pack gp_2");
				} else if (result.product.id == "gp_3") {
					Message = "Congrats! you got Gold Pack of 500";
					PlayerPrefs.SetInt ("total_gold",PlayerPrefs.GetInt("total_gold") + 500);
					gameController.UpdateGold (0);
					UpdateAnalytics ("Inapp Purchases", "Purchased","Gold Pack gp_3");
				} else if (result.product.id == "remove_ads") {
					PlayerPrefs.SetString ("ShowAds", "NO");
					Message = "Congrats! you have remove all the ads you have to restart your game";
					UpdateAnalytics ("Inapp Purchases", "Purchased","Remove Ads remove_ads");
				} else if (result.product.id == "unlock_all") {
					Message = "Congrats! you have unlocked all purchaseable inventory items";
					UpdateAnalytics ("Inapp Purchases", "Purchased","unlocked all inventory items");
					FindObjectOfType<ChristmasOffers> ().PurchasedOffer ();
					PlayerPrefs.SetString ("Christmas_All_Items", "Done");
				} else if (result.product.id == "unlock_levels") {
					Message = "Congrats! you have unlocked the mission with all levels";
					UpdateAnalytics ("Inapp Purchases", "Purchased","unlocked all levels");
					FindObjectOfType<ChristmasOffers> ().PurchasedOffer ();
					PlayerPrefs.SetString ("Christmas_All_Levels", "Done");
				}

				Popup.GetComponent<PopUp> ().setPopUp ("Purchase success", Message, "OK", "ok");			
			}
		} else {
			if (NeedPopup) {
				GameObject Popup = Instantiate (PopUpObj);
				Popup.name = "MyPopup";
				Popup.transform.SetParent (CanvasObj.transform, false);
				string Message = "Purchased Status : " + result.product.DisplayName + " Failed ";
				Popup.GetComponent<PopUp> ().setPopUp ("Purchase Failed", Message, "OK", "ok");			
			}
		}
	}
	/*===================================START DECLARING IN-APP PURCHASES===================================*/
	public void TestPurchase()
	{
		if (TestInAppPurchases) {
			Purchase_Consumable ("android.test.purchased");
		}
	}
	public string getLocalizePrice(string ProductID)
	{
		return AndroidInAppPurchaseManager.Client.Inventory.GetProductDetails (ProductID).LocalizedPrice;
	}
	public void Purchase_NonConsumable(string InAppID)
	{
		if (UM_InAppPurchaseManager.Client.IsConnected) {
			if (UM_InAppPurchaseManager.Client.IsProductPurchased (InAppID)) {
				if (NeedPopup) {
					GameObject Popup = Instantiate (PopUpObj);
					Popup.name = "MyPopup";
					Popup.transform.SetParent (CanvasObj.transform, false);
					string Message = "You have already purchased this product (Inapp)" ;
					Popup.GetComponent<PopUp> ().setPopUp ("Already purchased", Message, "OK", "ok");			
				}
			} else {
				UM_InAppPurchaseManager.Client.OnPurchaseFinished += OnPurchaseFlowFinishedAction;
				UM_InAppPurchaseManager.Client.Purchase (InAppID);
			}
		} else {
			if (NeedPopup) {
				GameObject Popup = Instantiate (PopUpObj);
				Popup.name = "MyPopup";
				Popup.transform.SetParent (CanvasObj.transform, false);
				string Message = "Inapp manager not initiated (Inapp)";
				Popup.GetComponent<PopUp> ().setPopUp ("Error", Message, "OK", "ok");			
			}
		}
	}
	public void Purchase_Consumable(string InAppID)
	{
		if (UM_InAppPurchaseManager.Client.IsConnected) {
			UM_InAppPurchaseManager.Client.OnPurchaseFinished += OnPurchaseFlowFinishedAction;
			UM_InAppPurchaseManager.Client.Purchase (InAppID);
		} else {
			if (NeedPopup) {
				GameObject Popup = Instantiate (PopUpObj);
				Popup.name = "MyPopup";
				Popup.transform.SetParent (CanvasObj.transform, false);
				string Message = "Inapp manager not initiated (Inapp)";
				Popup.GetComponent<PopUp> ().setPopUp ("Error", Message, "OK", "ok");			
			}
		}
	}
	/*===================================END DECLARING IN-APP PURCHASES==================================*/
	void Start()
	{
		StartAdmob ();
		StartUnityAds ();
		StartHeyzApp ();

		UM_InAppPurchaseManager.Client.OnBillingConnectFinishedAction += OnConnectFinished;
		UM_InAppPurchaseManager.Client.Connect ();

		StartChartboost ();
		StartGoogleAnalytics ();

		if (hasServices) {
			if (Singleton<UM_GameServiceManager>.Instance.ConnectionSate != UM_ConnectionState.CONNECTED) {
				Singleton<UM_GameServiceManager>.Instance.Connect();
			}		
		}
		LoadLaunchNotification ();
	}

	/*====================STARTS DECLARING SOCIAL SHARING====================*/
	public void Share()
	{
		if (CanShare) {
			if (ShareType == typeOfSharing.Facebook_Text) {
				UM_ShareUtility.FacebookShare (Description);
			} else if (ShareType == typeOfSharing.Facebook_ScreenShot) {
				StartCoroutine (PostFBScreenshot ());
			} else if (ShareType == typeOfSharing.Facebook_Texture) {
				UM_ShareUtility.FacebookShare (Description, ShareTexture);
			} else if (ShareType == typeOfSharing.Native_Text) {
				UM_ShareUtility.ShareMedia (Application.productName, Description);
			} else if (ShareType == typeOfSharing.Native_ScreenShot) {
				StartCoroutine (PostScreenshot ());
			} else if (ShareType == typeOfSharing.Twitter_text) {
				UM_ShareUtility.TwitterShare (Description);
			} else if (ShareType == typeOfSharing.Twitter_ScreenShot) {
				StartCoroutine (PostTwitterScreenshot ());
			} else if (ShareType == typeOfSharing.WhatsApp) {
				UM_ShareUtility.WhatsappShare (Description, ShareTexture);
			}
		}
	}
	public void Share_Facebook_Text()
	{
		UM_ShareUtility.FacebookShare (Description);
	}
	public void Share_Facebook_ScreenShot()
	{
		StartCoroutine (PostFBScreenshot ());
	}
	public void Share_Facebook_Texture()
	{
		UM_ShareUtility.FacebookShare (Description, ShareTexture);
	}
	public void Share_Native_Text()
	{
		UM_ShareUtility.ShareMedia (Application.productName, Description);
	}
	public void Share_Native_ScreenShot()
	{
		StartCoroutine (PostScreenshot ());
	}
	public void Share_Twitter_text()
	{
		UM_ShareUtility.TwitterShare (Description);
	}
	public void Share_Twitter_ScreenShot()
	{
		StartCoroutine (PostTwitterScreenshot ());
	}
	public void Share_WhatsApp_Texture()
	{
		UM_ShareUtility.WhatsappShare (Description, ShareTexture);
	}
	IEnumerator PostScreenshot() {
		yield return new WaitForEndOfFrame();
		int width = Screen.width;
		int height = Screen.height;
		Texture2D tex = new Texture2D (width, height, TextureFormat.RGB24, false);
		tex.ReadPixels(new Rect(0,0,width,height),0,0);
		tex.Apply();

		UM_ShareUtility.ShareMedia (Application.productName, Description, tex);

		Destroy (tex);
	}

	IEnumerator PostTwitterScreenshot() {
		yield return new WaitForEndOfFrame();
		int width = Screen.width;
		int height = Screen.height;
		Texture2D tex = new Texture2D (width, height, TextureFormat.RGB24, false);
		tex.ReadPixels(new Rect(0,0,width,height),0,0);
		tex.Apply();

		UM_ShareUtility.TwitterShare (Description, tex);

		Destroy (tex);
	}

	IEnumerator PostFBScreenshot() {
		yield return new WaitForEndOfFrame();
		int width = Screen.width;
		int height = Screen.height;
		Texture2D tex = new Texture2D (width, height, TextureFormat.RGB24, false);
		tex.ReadPixels(new Rect(0,0,width,height),0,0);
		tex.Apply();

		UM_ShareUtility.FacebookShare (Description, tex);

		Destroy (tex);
	}

	// Update is called once per frame
	void Update () {
	}

	/*====================END DECLARING SOCIAL SHARING====================*/

	void Awake()
	{
		if (!ObjCreated) {
			DontDestroyOnLoad (gameObject);
			ObjCreated = true;
		} else {
			Destroy (gameObject);
		}
	}

	void StartChartboost(){
		Chartboost.didInitialize += didInitialize;
		Chartboost.didFailToLoadRewardedVideo += didFailToLoadRewardedVideo;
		Chartboost.didDismissRewardedVideo += didDismissRewardedVideo;
		Chartboost.didCloseRewardedVideo += didCloseRewardedVideo;
		Chartboost.didClickRewardedVideo += didClickRewardedVideo;
		Chartboost.didCacheRewardedVideo += didCacheRewardedVideo;
		Chartboost.shouldDisplayRewardedVideo += shouldDisplayRewardedVideo;
		Chartboost.didCompleteRewardedVideo += didCompleteRewardedVideo;
		Chartboost.didDisplayRewardedVideo += didDisplayRewardedVideo;
		Chartboost.setAutoCacheAds(true);
	}

	void didInitialize(bool status)
	{
		if (NeedPopup) {
			GameObject Popup = Instantiate (PopUpObj);
			Popup.name = "MyPopup";
			Popup.transform.SetParent (CanvasObj.transform, false);
			string Message = "Chartboost initialize status " + status.ToString() + " (CB Init)";
			Popup.GetComponent<PopUp> ().setPopUp ("Chartboost ", Message, "OK", "ok");			
		}
	}

	public void ShowChartBoost_Interstitial()
	{
		if (PlayerPrefs.GetString ("ShowAds") == "NO") {
			return;
		}
		Chartboost.showInterstitial (CBLocation.Default);
	}

	public void ShowChartBoost_RewardedVideo()
	{		
		Chartboost.showRewardedVideo (CBLocation.Default);
	}

	public bool hasCBInterstitials()
	{
		return (Chartboost.hasInterstitial (CBLocation.Default));
	}

	public void ShowMoreGames()
	{
		Chartboost.showMoreApps (CBLocation.Default);
	}

	void didFailToLoadRewardedVideo (CBLocation location, CBImpressionError error) {
		AddLog (string.Format ("didFailToLoadRewardedVideo: {0} at location {1}", error, location));
	}

	void didDismissRewardedVideo (CBLocation location) {
		AddLog ("didDismissRewardedVideo: " + location);
	}

	void didCloseRewardedVideo (CBLocation location) {
		AddLog ("didCloseRewardedVideo: " + location);
	}

	void didClickRewardedVideo (CBLocation location) {
		AddLog ("didClickRewardedVideo: " + location);
	}

	void didCacheRewardedVideo (CBLocation location) {
		AddLog ("didCacheRewardedVideo: " + location);
	}

	bool shouldDisplayRewardedVideo (CBLocation location) {
		AddLog ("shouldDisplayRewardedVideo @" + location + " : " + showRewardedVideo);
		return showRewardedVideo;
	}

	void didCompleteRewardedVideo (CBLocation location, int reward) {
		AddLog (string.Format ("didCompleteRewardedVideo: reward {0} at location {1}", reward, location));
	}

	void didDisplayRewardedVideo (CBLocation location) {
		AddLog ("didDisplayRewardedVideo: " + location);
	}

	bool showRewardedVideo = true;

	void AddLog (string text) {
		Debug.Log (text);
		delegateHistory.Insert (0, text +	"\n");
		int numDelegatesInHistory = delegateHistory.Count;
		if (numDelegatesInHistory > 20) {
			delegateHistory.RemoveRange (20, numDelegatesInHistory - 20);
		}
	}

}

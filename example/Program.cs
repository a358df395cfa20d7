// The start: it does Unity's part and no more. It loads the scene, sends Awake and Start, then calls the
// IntegrationManager's public methods from typed lines, as the game's buttons and scripts do:
// a method's name, then its arguments ("quoted" where they hold spaces). An optional command-line
// argument is the id of the notification that launched the game.
using System;
using System.Linq;
using System.Reflection;
using System.Text.RegularExpressions;
using UnityEngine;
using UnityEngine.UI;
using SA.Common.Pattern;

public static class Program {

	public static void Main (string[] args)
	{
		// An optional first argument must be an integer, or int.Parse throws before anything
		// loads. Without one, the game counts as not launched from a notification.
		IntegrationManager manager = Load (args.Length > 0 ? int.Parse (args [0]) : (int?) null);
		string line;
		while ((line = Console.ReadLine ()) != null) {
			// A word is a quoted run or a run of non-spaces, with the quotes stripped:
			// UpdateAnalytics "Main Menu" gives UpdateAnalytics and Main Menu. A blank line gives
			// no words and is not echoed.
			string[] words = Regex.Matches (line, "\"[^\"]*\"|\\S+").Select (m => m.Value.Trim ('"')).ToArray ();
			if (words.Length > 0) {
				Console.WriteLine ("> " + line);
				Call (manager, words);
			}
		}
	}

	// The game's scene: its objects and the inspector values they hold.
	public static IntegrationManager Load (int? launchNotificationId)
	{
		// Set before Awake and Start are sent below.
		Singleton<AndroidNotificationManager>.Instance.LaunchNotificationId = launchNotificationId;
		var canvas = new GameObject ("Canvas");
		PopUp popUp = new GameObject ("PopUp").AddComponent<PopUp> ();
		popUp.Title = Label ("Title", popUp);
		popUp.Message = Label ("Message", popUp);
		popUp.ButtonLabel = Label ("ButtonLabel", popUp);
		GameController game = new GameObject ("GameController").AddComponent<GameController> ();
		game.CashText = new GameObject ("Cash").AddComponent<Text> ();
		game.GoldText = new GameObject ("Gold").AddComponent<Text> ();
		// The double-reward test expects this reward of 100 in cash.
		new GameObject ("GameUp").AddComponent<GameUp> ().reward = 100;
		new GameObject ("ChristmasOffers").AddComponent<ChristmasOffers> ();

		IntegrationManager manager = new GameObject ("IntegrationManager").AddComponent<IntegrationManager> ();
		manager.NeedPopup = true;
		manager.CanvasObj = canvas;
		manager.PopUpObj = popUp.gameObject;
		manager.Settings = new [] { Platform ("google"), Platform ("ios"), Platform ("windows") };
		manager.UnityAds_AndroidID = "android-game-id";
		manager.UnityAds_zoneID = "rewardedVideo";
		manager.UnityTestAds = true;
		manager.HeyzappID = "heyzap-publisher-id";
		manager.AnalyticsID = "UA-0000000-1";
		manager.TestInAppPurchases = true;
		// 86400 seconds is one day; 259200 is three days.
		manager.notificationmanager = new [] {
			new IntegrationManager.NotificationManager { Description = "Your daily gold is waiting", Seconds = 86400, isRewarded = true, TypeOfReward = IntegrationManager.NotificationManager.rType.Gold, ValueRewards = 10 },
			new IntegrationManager.NotificationManager { Description = "Come back and play", Seconds = 259200 },
		};
		manager.Description = "I'm playing this game!";
		manager.ShareTexture = new Texture2D (512, 512, TextureFormat.RGB24, false);
		manager.ShareType = IntegrationManager.typeOfSharing.Facebook_Texture;
		manager.hasServices = true;

		// Awake goes before Start, as in Unity.
		Send (manager, "Awake");
		Send (manager, "Start");
		return manager;
	}

	// A Text on a child of the pop-up, as each graphic stands on its own object.
	static Text Label (string name, PopUp popUp)
	{
		var label = new GameObject (name);
		label.transform.SetParent (popUp.transform, false);
		return label.AddComponent<Text> ();
	}

	static IntegrationManager.myPlatform Platform (string name)
	{
		return new IntegrationManager.myPlatform {
			PlatformType = (IntegrationManager.myPlatform.typeOfPlatform) Enum.Parse (typeof (IntegrationManager.myPlatform.typeOfPlatform), name, true),
			AdmobBannerID = name + "-banner",
			AdmobInterstetialID = name + "-interstitial",
			AdmobRewardedVideoID = name + "-rewarded",
		};
	}

	// Calls a message's method on a MonoBehaviour, as Unity sends Awake and Start.
	public static void Send (MonoBehaviour target, string message)
	{
		// A missing method gives null here, and the call throws.
		target.GetType ().GetMethod (message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic).Invoke (target, null);
	}

	static void Call (IntegrationManager manager, string[] words)
	{
		// Matched by name and argument count only. DeclaredOnly leaves out what MonoBehaviour and
		// its bases declare.
		MethodInfo method = typeof (IntegrationManager).GetMethods (BindingFlags.Instance | BindingFlags.Public | BindingFlags.DeclaredOnly)
			.FirstOrDefault (m => m.Name == words [0] && m.GetParameters ().Length == words.Length - 1);
		if (method == null) {
			Console.WriteLine ("No public method " + words [0] + " with " + (words.Length - 1) + " arguments");
			return;
		}
		try {
			// Each word is converted to its parameter's type, "5" to 5 for an int. A word that
			// won't convert lands in the catch below.
			object[] args = method.GetParameters ().Select ((p, i) => Convert.ChangeType (words [i + 1], p.ParameterType)).ToArray ();
			object result = method.Invoke (manager, args);
			if (method.ReturnType != typeof (void)) {
				Console.WriteLine ("=> " + result);
			}
		} catch (Exception e) {
			// Invoke wraps what the method throws, so the inner message is the one shown.
			Console.WriteLine ("Failed: " + (e.InnerException ?? e).Message);
		}
	}
}

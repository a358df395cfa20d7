using System;
using System.IO;
using Heyzap;
using UnityEngine;
using UnityEngine.Advertisements;
using Xunit;

// The stand-ins keep static state: the tests run one at a time.
[assembly: CollectionBehavior (DisableTestParallelization = true)]

// The example's scene, loaded once as the game loads it, and what its start printed.
public static class Scene {

	public static IntegrationManager Manager { get; private set; }
	/// <summary>
	/// This runs once, on first use of Scene. Every test then shares this one scene and manager, so
	/// a test that changes a field sets it back.
	/// </summary>
	public static readonly string StartLog = Run (() => Manager = Program.Load (null));

	// Runs the action and returns what it printed.
	public static string Run (Action action)
	{
		TextWriter console = Console.Out;
		var output = new StringWriter ();
		Console.SetOut (output);
		try {
			action ();
		} finally {
			// Restored even when the action throws, so later output reaches the console.
			Console.SetOut (console);
		}
		return output.ToString ();
	}
}

// Each test starts with the scene loaded, its pop-ups on, no player prefs, ads that end well and a store that answers unpaid.
public abstract class SceneTest {

	protected readonly IntegrationManager Manager = Scene.Manager;

	protected SceneTest ()
	{
		Manager.NeedPopup = true;
		PlayerPrefs.DeleteAll ();
		Advertisement.NextResult = ShowResult.Finished;
		HZIncentivizedAd.NextResult = "incentivized_result_complete";
		UM_InAppPurchaseManager.Client.Pays = false;
		UM_InAppPurchaseManager.Client.IsConnected = true;
	}

	protected static string NoAds (Action action)
	{
		PlayerPrefs.SetString ("ShowAds", "NO");
		return Scene.Run (action);
	}
}

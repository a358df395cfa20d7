// Stand-in for Stan's Assets Google Analytics plug-in (SA.Analytics.Google): no tracker is reached; each
// hit is printed with the tracking id, once tracking has started.
using System;

namespace SA.Analytics.Google {

	public static class Manager {

		internal static string trackingId;
		internal static bool tracking;
		public static readonly AnalyticsClient Client = new AnalyticsClient ();

		public static void SetTrackingId (string id)
		{
			trackingId = id;
		}

		public static void StartTracking ()
		{
			tracking = true;
			Console.WriteLine ("Google Analytics tracking " + trackingId);
		}
	}

	public class AnalyticsClient {

		public void SendScreenHit (string screenName)
		{
			Send ("screen hit: " + screenName);
		}

		public void SendEventHit (string category, string action, string label, int value)
		{
			Send ("event hit: " + category + " / " + action + " / " + label + " / " + value);
		}

		void Send (string hit)
		{
			Console.WriteLine (Manager.tracking ? "Google Analytics " + Manager.trackingId + " " + hit : "Google Analytics not tracking, " + hit + " dropped");
		}
	}
}

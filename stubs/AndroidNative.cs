// Stand-in for Stan's Assets Android Native plug-in: Google Play's product listing and the device's
// local notifications, kept in memory. The id of the notification that launched the game is the device's
// to set (the example takes it from its command line).
using System;
using System.Collections.Generic;

public class AndroidInAppPurchaseManager {

	public static readonly AndroidInAppPurchaseManager Client = new AndroidInAppPurchaseManager ();
	public readonly AndroidInventory Inventory = new AndroidInventory ();
}

public class AndroidInventory {

	static Dictionary<string, AndroidProduct> listing = new Dictionary<string, AndroidProduct> {
		{ "cp_1", new AndroidProduct ("Cash Pack 1000", "$0.99") },
		{ "cp_2", new AndroidProduct ("Cash Pack 5000", "$2.99") },
		{ "cp_3", new AndroidProduct ("Cash Pack 20000", "$9.99") },
		{ "gp_1", new AndroidProduct ("Gold Pack 50", "$0.99") },
		{ "gp_2", new AndroidProduct ("Gold Pack 150", "$2.99") },
		{ "gp_3", new AndroidProduct ("Gold Pack 500", "$7.99") },
		{ "remove_ads", new AndroidProduct ("Remove Ads", "$1.99") },
		{ "unlock_all", new AndroidProduct ("Unlock All Items", "$4.99") },
		{ "unlock_levels", new AndroidProduct ("Unlock All Levels", "$4.99") },
	};

	public AndroidProduct GetProductDetails (string productId)
	{
		AndroidProduct product;
		listing.TryGetValue (productId, out product);
		return product;
	}
}

public class AndroidProduct {

	public readonly string Title, LocalizedPrice;

	public AndroidProduct (string title, string localizedPrice)
	{
		Title = title;
		LocalizedPrice = localizedPrice;
	}
}

public class AndroidNotificationBuilder {

	public readonly int Id, Time;
	public readonly string Title, Message;
	public string IconName, SoundName;
	public bool Vibration;

	public AndroidNotificationBuilder (int id, string title, string message, int time)
	{
		Id = id;
		Title = title;
		Message = message;
		Time = time;
	}

	public void SetIconName (string iconName) { IconName = iconName; }
	public void SetSoundName (string soundName) { SoundName = soundName; }
	public void SetVibration (bool vibration) { Vibration = vibration; }
}

public class AndroidNotificationManager {

	public event Action<int> OnNotificationIdLoaded = delegate { };
	public int? LaunchNotificationId;

	List<AndroidNotificationBuilder> scheduled = new List<AndroidNotificationBuilder> ();

	public void ScheduleLocalNotification (AndroidNotificationBuilder notification)
	{
		// Scheduling here only records the builder and logs it, whereas the real plug-in hands the
		// notification to Android to post after the delay.
		scheduled.Add (notification);
		Console.WriteLine ("Local notification " + notification.Id + " scheduled in " + notification.Time + " s: " + notification.Title + ": " + notification.Message);
	}

	public void CancelAllLocalNotifications ()
	{
		Console.WriteLine (scheduled.Count + " local notifications cancelled");
		// Only this in-memory list is emptied, since nothing was ever posted to the device.
		scheduled.Clear ();
	}

	public void LocadAppLaunchNotificationId ()
	{
		if (LaunchNotificationId.HasValue) {
			OnNotificationIdLoaded (LaunchNotificationId.Value);
		}
	}
}

// Stand-in for Stan's Assets Google Mobile Ad plug-in: the AdMob unit-id settings that the ad manager reads.
public class GoogleMobileAdSettings {

	public static readonly GoogleMobileAdSettings Instance = new GoogleMobileAdSettings ();

	public string Android_BannersUnitId, Android_InterstisialsUnitId, Android_RewardedVideoAdUnitId;
	public string IOS_BannersUnitId, IOS_InterstisialsUnitId, IOS_RewardedVideoAdUnitId;
	public string WP8_BannersUnitId, WP8_InterstisialsUnitId, WP8_RewardedVideoAdUnitId;
}

public enum GADBannerSize { SMART_BANNER }

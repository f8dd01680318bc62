// Stand-in for the ad service's helper: nothing shows ads here. The ad service would set these
// flags when an ad is watched to the end or skipped; the gauges read them and clear them.
using UnityEngine;

public class UnityAdsHelper : MonoBehaviour {
	public static bool SuccessAds;
	public static bool SkipAds;
	public static bool SuccessAds_water;
	public static bool SkipAds_water;
}

// Stand-in for the ad service: writes whether the banner shows in place of showing it.
public static class MyAdvertisementManager {
	public static void OnShowBannerAds(bool show) => UnityEngine.Debug.Log("banner ad shown: " + show);
}

// Stand-ins for the game's ads helper AdsTest (AdMob, Chartboost, Leadbolt, AppLovin, rate-us,
// more apps, exit dialog) and the AppLovin SDK: each prints one line saying what it would show.
using UnityEngine;

public static class AdsTest
{
	public static void InitializAds() { Debug.Log("AdsTest: ads initialised"); }
	public static void StartSessionLeadBolt() { Debug.Log("AdsTest: Leadbolt session"); }
	public static void _ShowAdmobIntertitial() { Debug.Log("AdsTest: AdMob interstitial"); }
	public static void _ShowChartboostIntertitial() { Debug.Log("AdsTest: Chartboost interstitial"); }
	public static void _ShowLeadboltIntertestial() { Debug.Log("AdsTest: Leadbolt interstitial"); }
	public static void _ShowApplovin() { Debug.Log("AdsTest: AppLovin ad"); }
	public static void RateUs() { Debug.Log("AdsTest: rate us"); }
	public static void MoreApps() { Debug.Log("AdsTest: more apps"); }
	public static void ExitDialog() { Debug.Log("AdsTest: exit dialog"); }
}

public static class AppLovin
{
	public static bool IsIncentInterstitialReady() { return true; }
	public static void ShowRewardedInterstitial() { Debug.Log("AppLovin: rewarded interstitial"); }
	public static void LoadRewardedInterstitial() { Debug.Log("AppLovin: loads a rewarded interstitial"); }
}

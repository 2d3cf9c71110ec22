using UnityEngine;
using GoogleMobileAds.Api;
using ChartboostSDK;

/// <summary>
/// The game's ads: an AdMob interstitial loaded once and shown later, Chartboost's interstitial,
/// and the store page for rating the game.
/// </summary>
public static class TsAdsManager {

	// Google's published test unit for interstitials.
	const string AdmobInterstitialId = "ca-app-pub-3940256099942544/1033173712";

	static InterstitialAd interstitial;

	public static void InitializeAdmobInterstitial() {
		interstitial = new InterstitialAd(AdmobInterstitialId);
		interstitial.LoadAd(new AdRequest.Builder().Build());
	}

	public static void ShowAdmobInterstitial() {
		if (interstitial != null && interstitial.IsLoaded()) {
			interstitial.Show();
		}
	}

	public static void ShowChartboost() {
		Chartboost.showInterstitial(CBLocation.Default);
	}

	public static void RateUs() {
		Application.OpenURL("market://details?id=" + Application.identifier);
	}
}

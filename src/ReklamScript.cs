using UnityEngine;
using GoogleMobileAds.Api;

/// <summary>
/// Interstitial helper, the last fallback of every ad chain. It keeps one interstitial, requests it
/// when it has none, and shows it once it has loaded, then requests the next.
/// </summary>
public class ReklamScript : MonoBehaviour
{
	static InterstitialAd interstitial;

	public static void InsterstitialGoster()
	{
		if (interstitial == null)
		{
			RequestInterstitial();
		}
		if (interstitial.IsLoaded())
		{
			interstitial.Show();
			RequestInterstitial();
		}
	}

	static void RequestInterstitial()
	{
		interstitial = new InterstitialAd("YOUR_ADMOB_INTERSTITIAL_ID");
		interstitial.LoadAd(new AdRequest());
	}
}

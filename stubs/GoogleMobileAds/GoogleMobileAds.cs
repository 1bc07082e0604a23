// Stand-in for the Google Mobile Ads SDK: the ad types that
// src/GoogleMobileAds/Common/ClientInterfaces.cs and ReklamScript name. No ad network is reached: a
// load completes at once, and a shown ad is one line.
using UnityEngine;

namespace GoogleMobileAds.Api
{
	/// <summary>
	/// A banner's size.
	/// </summary>
	public class AdSize
	{
	}

	/// <summary>
	/// A request for an ad.
	/// </summary>
	public class AdRequest
	{
	}

	/// <summary>
	/// A full-screen ad for one ad unit: LoadAd completes at once, Show shows it once it has loaded.
	/// </summary>
	public class InterstitialAd
	{
		bool loaded;

		public InterstitialAd(string adUnitId)
		{
		}

		public void LoadAd(AdRequest request)
		{
			loaded = true;
		}

		public bool IsLoaded()
		{
			return loaded;
		}

		public void Show()
		{
			if (loaded)
			{
				Debug.Log("AdMob interstitial shown");
			}
		}
	}
}

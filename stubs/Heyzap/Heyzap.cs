// Stand-in for the Heyzap ad SDK: no ad network is reached. Fetch makes one video ready, and a shown ad
// is one line on standard output.
using UnityEngine;

namespace Heyzap
{
	/// <summary>
	/// The SDK's start-up.
	/// </summary>
	public static class HeyzapAds
	{
		public const int FLAG_NO_OPTIONS = 0;

		public static void Start(string publisherId, int options)
		{
		}
	}

	/// <summary>
	/// Video ads: Fetch makes one ready, Show shows it and uses it up.
	/// </summary>
	public static class HZVideoAd
	{
		static bool ready;

		public static void Fetch()
		{
			ready = true;
		}

		public static bool IsAvailable()
		{
			return ready;
		}

		public static void Show()
		{
			if (ready)
			{
				Debug.Log("Heyzap video ad shown");
			}
			ready = false;
		}
	}

	/// <summary>
	/// Interstitial ads, always at hand.
	/// </summary>
	public static class HZInterstitialAd
	{
		public static void Show()
		{
			Debug.Log("Heyzap interstitial ad shown");
		}
	}
}

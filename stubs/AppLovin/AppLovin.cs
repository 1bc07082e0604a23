// Stand-in for the AppLovin ad SDK: no ad network is reached. Nothing in the game preloads, so no
// interstitial is preloaded until a test says so; a shown ad is one line on standard output.
using UnityEngine;

/// <summary>
/// Preloaded interstitials: ShowInterstitial shows the preloaded one and uses it up.
/// </summary>
public static class AppLovin
{
	static bool preloaded;

	/// <summary>
	/// For tests only: one interstitial is preloaded.
	/// </summary>
	public static void PreloadInterstitial()
	{
		preloaded = true;
	}

	public static bool HasPreloadedInterstitial()
	{
		return preloaded;
	}

	public static void ShowInterstitial()
	{
		if (preloaded)
		{
			Debug.Log("AppLovin interstitial shown");
		}
		preloaded = false;
	}
}

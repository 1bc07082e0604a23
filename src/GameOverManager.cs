using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Game-over screen for the first level set. It shows GameManager4's static counts, which persist
/// across the scene load.
/// </summary>
public class GameOverManager : MonoBehaviour 
{
	public Text ScoreText;

	void Start ()
	{
		Heyzap.HeyzapAds.Start ("YOUR_HEYZAP_PUBLISHER_ID", Heyzap.HeyzapAds.FLAG_NO_OPTIONS);
		Heyzap.HZVideoAd.Fetch ();
		ScoreText.text = string.Format (" Hunted Count : {0}/{1}", GameManager4.HuntedCount4, GameManager4.TargetHuntingCount4);
	}
	
	/// <summary>
	/// Ads are tried in this order: AppLovin preloaded interstitial, then Heyzap video, then Heyzap
	/// interstitial. The replay loads right after.
	/// </summary>
	public void Replay_Click()
	{
		if (AppLovin.HasPreloadedInterstitial())
		{
			AppLovin.ShowInterstitial();
		}
		else if (Heyzap.HZVideoAd.IsAvailable ()) {
			Heyzap.HZVideoAd.Show ();
		} else {
			Heyzap.HZInterstitialAd.Show ();
		}

		Application.LoadLevel("Main");
		
	}
	
	public void Menu_Click()
	{
		Application.LoadLevel("Regions");
	}
}

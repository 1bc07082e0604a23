/*
 * Game-over screen that shows GameManager3's static hunted and target counts. Replay tries an
 * AppLovin interstitial, then a Heyzap video, then a Heyzap interstitial before loading main3,
 * while Menu loads Regions.
 */
using UnityEngine;
using UnityEngine.UI;

public class GameOverManager3 : MonoBehaviour 
{
	public Text ScoreText;

	void Start ()
	{
		Heyzap.HeyzapAds.Start ("YOUR_HEYZAP_PUBLISHER_ID", Heyzap.HeyzapAds.FLAG_NO_OPTIONS);
		Heyzap.HZVideoAd.Fetch ();
		ScoreText.text = string.Format (" Hunted Count : {0}/{1}", GameManager3.HuntedCount3, GameManager3.TargetHuntingCount3);
	}
	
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

		Application.LoadLevel("main3");
		
	}
	
	public void Menu_Click()
	{
		Application.LoadLevel("Regions");
	}
}

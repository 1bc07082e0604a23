/*
 * Game-over screen that shows GameManager4's static counts, which keep the finished level's values
 * across the scene load. Replay tries a Heyzap video, then an AppLovin interstitial, then
 * ReklamScript.InsterstitialGoster before loading main4.
 */
using UnityEngine;
using UnityEngine.UI;

public class GameOverManager4 : MonoBehaviour 
{
	public Text ScoreText;

	void Start ()
	{
		Heyzap.HeyzapAds.Start ("YOUR_HEYZAP_PUBLISHER_ID", Heyzap.HeyzapAds.FLAG_NO_OPTIONS);
		Heyzap.HZVideoAd.Fetch ();
		ScoreText.text = string.Format (" Hunted Count : {0}/{1}", GameManager4.HuntedCount4, GameManager4.TargetHuntingCount4);
	}
	
	public void Replay_Click()
	{
		if (Heyzap.HZVideoAd.IsAvailable ()) {
			Heyzap.HZVideoAd.Show ();
		} else if (AppLovin.HasPreloadedInterstitial()) {
			AppLovin.ShowInterstitial ();
		} else {
			ReklamScript.InsterstitialGoster();
		}
		Application.LoadLevel("main4");
		
	}
	
	public void Menu_Click()
	{
		Application.LoadLevel("Regions");
	}
}

/*
 * Game-over screen for the second level set that shows GameManager2's static hunted and target
 * counts. Replay tries a Heyzap video, then an AppLovin interstitial, then
 * ReklamScript.InsterstitialGoster, and loads main2, while Menu loads Regions.
 */
using UnityEngine;
using UnityEngine.UI;

public class GameOverManager2 : MonoBehaviour 
{
	public Text ScoreText;

	void Start ()
	{
		Heyzap.HeyzapAds.Start ("YOUR_HEYZAP_PUBLISHER_ID", Heyzap.HeyzapAds.FLAG_NO_OPTIONS);
		Heyzap.HZVideoAd.Fetch ();
		ScoreText.text = string.Format (" Hunted Count : {0}/{1}", GameManager2.HuntedCount2, GameManager2.TargetHuntingCount2);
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
		Application.LoadLevel("main2");
	
	}
	
	public void Menu_Click()
	{
		Application.LoadLevel("Regions");
	}
}

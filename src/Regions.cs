/*
 * Runs a menu scene. Start boots the Heyzap SDK, prefetches a video ad, adds looping background
 * music and, on Android, gets the exit dialog activity instance. Update polls for a click. For
 * each button that is hit, it plays the touch sound, tries an interstitial from a chain of ad
 * providers, then loads that button's scene.
 */
using UnityEngine;
using Heyzap;

public class Regions : MonoBehaviour {
  AndroidJavaClass exitClass;
  AndroidJavaObject exitClassObject;
    public AudioClip sound_touch;
    public GameObject XButton;
	public AudioSource mainmenuSource;
	public AudioClip Menubackground;
	public GameObject Buttons, Main, Main2, Main3, Main4,ClearPrefs;
	Ray ray;
	RaycastHit hit;

	void Start () {

    HeyzapAds.Start("YOUR_HEYZAP_PUBLISHER_ID",HeyzapAds.FLAG_NO_OPTIONS);
		// Fetching here gives the video ad time to load before Update checks
		// HZVideoAd.IsAvailable.
		HZVideoAd.Fetch();
		mainmenuSource = transform.gameObject.AddComponent<AudioSource> ();
		mainmenuSource.clip = Menubackground;
		mainmenuSource.loop = true;
		mainmenuSource.playOnAwake = false;
		mainmenuSource.rolloffMode = AudioRolloffMode.Linear;
		mainmenuSource.Play ();


    // The Java bridge exists only on Android, so this lookup is skipped in the editor and on other
    // platforms.
    if (Application.platform == RuntimePlatform.Android) {
      exitClass = new AndroidJavaClass("com.unity.exitdialog.MainActivity");
      exitClassObject = exitClass.CallStatic<AndroidJavaObject>("instance");
    }
	}

	void Update () {
	
	if(Input.GetMouseButtonDown (0))
	{
			if (Mybutton.HitChecker (Main, Camera.main)) {
				GetComponent<AudioSource>().PlayOneShot(sound_touch);
				// Main and Main3 try AppLovin before Heyzap, while the other buttons try Heyzap
				// first; ReklamScript is the last resort when neither has an ad ready.
				if (AppLovin.HasPreloadedInterstitial()) {AppLovin.ShowInterstitial ();}else{
				if (HZVideoAd.IsAvailable ()) {HZVideoAd.Show ();}else{
							ReklamScript.InsterstitialGoster();}}
				Application.LoadLevel ("Main");
			}
		if (Mybutton.HitChecker (Main2)) {
			GetComponent<AudioSource>().PlayOneShot(sound_touch);
			if (HZVideoAd.IsAvailable ()) {HZVideoAd.Show ();}else{
				if (AppLovin.HasPreloadedInterstitial()) {AppLovin.ShowInterstitial ();}else{
				ReklamScript.InsterstitialGoster();}}
			Application.LoadLevel ("Main2");
		}

		if (Mybutton.HitChecker (Main3)) {
			GetComponent<AudioSource>().PlayOneShot(sound_touch);
			if (AppLovin.HasPreloadedInterstitial()) {AppLovin.ShowInterstitial ();}else{
				if (HZVideoAd.IsAvailable ()) {HZVideoAd.Show ();}else{
				ReklamScript.InsterstitialGoster();}}

			Application.LoadLevel ("Main3");
		}
		if (Mybutton.HitChecker (Main4)) {
			GetComponent<AudioSource>().PlayOneShot(sound_touch);
			if (HZVideoAd.IsAvailable ()) {HZVideoAd.Show ();}else{
				if (AppLovin.HasPreloadedInterstitial()) {AppLovin.ShowInterstitial ();}else{
				ReklamScript.InsterstitialGoster();}}
			Application.LoadLevel ("Main4");
		}
		if (Mybutton.HitChecker (XButton)) {
			GetComponent<AudioSource>().PlayOneShot(sound_touch);
			if (HZVideoAd.IsAvailable ()) {HZVideoAd.Show ();}else{
				if (AppLovin.HasPreloadedInterstitial()) {AppLovin.ShowInterstitial ();}else{
				ReklamScript.InsterstitialGoster();}}
				Application.LoadLevel ("Menu");
		}
			// Clearing PlayerPrefs plays the sound but loads no scene and shows no ad.
			if(Mybutton.HitChecker (ClearPrefs))
			{	GetComponent<AudioSource>().PlayOneShot(sound_touch);
				PlayerPrefs.DeleteAll();
			}
		}
		// Escape has no ReklamScript fallback, so with neither provider ready the menu loads
		// without an ad.
		if (Input.GetKeyUp (KeyCode.Escape)) {
			GetComponent<AudioSource>().PlayOneShot(sound_touch);
			if (HZVideoAd.IsAvailable ()) {HZVideoAd.Show ();}else{
			if (AppLovin.HasPreloadedInterstitial()) {AppLovin.ShowInterstitial ();}}
			Application.LoadLevel ("Menu");
		}

	}

}

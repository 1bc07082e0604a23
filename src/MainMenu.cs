/*
 * Main menu that plays looping background music and, on Android, creates an exit dialog through a
 * Java class. It handles taps by raycasting from the pointer, checking each menu object with
 * Mybutton.HitChecker. Play loads Regions, and several buttons open store or web pages. The X
 * button calls an ad and swaps the button set for the exit dialog, whose Yes and No colliders are
 * matched by name.
 */
using UnityEngine;

public class MainMenu : MonoBehaviour
{
	//For Exit Dialog Variable
	AndroidJavaClass exitClass;  
	/// <summary>
	/// exitClass and exitClassObject are set only on Android, so other platforms never touch them.
	/// </summary>
	AndroidJavaObject exitClassObject;
	//For Exit Dialog Variable
	
	public AudioClip sound_touch;
	public AudioSource mainmenuSource;
	public AudioClip Menubackground;
	
	/// <summary>
	/// Every object here except Buttons and Dialog_exit is tested with a raycast, so each needs a
	/// collider; Buttons and Dialog_exit are toggled to switch between the menu and the exit
	/// dialog.
	/// </summary>
	public GameObject	Buttons,PlayButton, FeedbackButton, MoreButton, POLICYButton, XButton,Dialog_exit,Playme,Playme2,Playme3,Playme4;
	Ray ray;
	RaycastHit hit;
	void Start ()
	{
		Heyzap.HeyzapAds.Start ("YOUR_HEYZAP_PUBLISHER_ID", Heyzap.HeyzapAds.FLAG_NO_OPTIONS);
		Heyzap.HZVideoAd.Fetch ();
		// The music source is added at runtime, not taken from the object, and set to loop.
		mainmenuSource = gameObject.AddComponent<AudioSource>();
		mainmenuSource.clip = Menubackground;
		mainmenuSource.loop = true;
		mainmenuSource.playOnAwake = false;
		mainmenuSource.rolloffMode = AudioRolloffMode.Linear;
		mainmenuSource.Play();
		
		//For Exit Dialog Script
		if (Application.platform == RuntimePlatform.Android) {
			exitClass = new AndroidJavaClass ("com.unity.exitdialog.MainActivity");
			exitClassObject = exitClass.CallStatic<AndroidJavaObject> ("instance");
			exitClassObject.Call ("CreateExitDialog");
		}
		//For Exit Dialog Script
	}
	
	void Update ()
	{
		if (Input.GetMouseButtonDown(0))
		{
			// All these checks cast the same ray from the main camera, so only the object whose
			// collider is hit first matches.
			if ((Mybutton.HitChecker(PlayButton,Camera.main)))
			{
				GetComponent<AudioSource>().PlayOneShot(sound_touch);
				mainmenuSource.PlayDelayed(5);
				Application.LoadLevel ("Regions");
			}
			if ((Mybutton.HitChecker(Playme3)))
			{
				GetComponent<AudioSource>().PlayOneShot(sound_touch);
				Application.OpenURL ("https://play.google.com/store/apps/details?id=com.example.animal.hunter");
			}
			if ((Mybutton.HitChecker(Playme4)))
			{
				GetComponent<AudioSource>().PlayOneShot(sound_touch);
				Application.OpenURL ("http://apps.example/redirect.html");
			}
			if ((Mybutton.HitChecker(Playme2)))
			{
				GetComponent<AudioSource>().PlayOneShot(sound_touch);
				Application.OpenURL ("https://play.google.com/store/apps/details?id=com.example.duck.hunter");
			}
			if ((Mybutton.HitChecker(Playme)))
			{
				GetComponent<AudioSource>().PlayOneShot(sound_touch);
				Application.OpenURL ("https://play.google.com/store/apps/details?id=com.example.deer.hunter");
			}
			
			if ((Mybutton.HitChecker(MoreButton)))
			{
				GetComponent<AudioSource>().PlayOneShot(sound_touch);
				Application.OpenURL ("https://play.google.com/store/apps/developer?id=Example+Games");
				
			}
			if ((Mybutton.HitChecker(POLICYButton)))
			{
				GetComponent<AudioSource>().PlayOneShot(sound_touch);
				Application.OpenURL ("http://apps.example/privacy.html");
			}
			if ((Mybutton.HitChecker(FeedbackButton)))
			{
				GetComponent<AudioSource>().PlayOneShot(sound_touch);
				Application.OpenURL ("https://play.google.com/store/apps/details?id=com.example.rabbit.hunter");
				
			}
			if ((Mybutton.HitChecker(XButton)))
			{
				GetComponent<AudioSource>().PlayOneShot(sound_touch);
				// Ad fallback: a preloaded AppLovin interstitial first, then a Heyzap video if one
				// is available, otherwise a Heyzap interstitial.
				if(AppLovin.HasPreloadedInterstitial())
				{
					AppLovin.ShowInterstitial();
				}
				else if (Heyzap.HZVideoAd.IsAvailable ()) {
				Heyzap.HZVideoAd.Show ();
				} else {
					Heyzap.HZInterstitialAd.Show ();
				}	
				Dialog_exit.SetActive(true);
				Buttons.SetActive(false);
			}
		}

		// A second raycast matches the exit dialog by collider name, so those objects must keep
		// the names Exit_Yes and Exit_No.
		if(Input.GetMouseButtonDown(0))
		{
			ray = Camera.main.ScreenPointToRay (Input.mousePosition);
			
			if (Physics.Raycast (ray, out hit))
			{
				if(hit.collider.name=="Exit_Yes")
				{
					Application.Quit();
				}
				if(hit.collider.name=="Exit_No")
				{
					Buttons.SetActive(true);
					if(AppLovin.HasPreloadedInterstitial())
					{
						AppLovin.ShowInterstitial();
					}
					else if (Heyzap.HZVideoAd.IsAvailable ()) {
						Heyzap.HZVideoAd.Show ();
					} else {
						Heyzap.HZInterstitialAd.Show ();
					}
					// Exit_No reloads the current scene, which resets the menu.
					Application.LoadLevel(Application.loadedLevel);	
					Dialog_exit.SetActive(false);
				}
			}
		}
		
		
	}
}

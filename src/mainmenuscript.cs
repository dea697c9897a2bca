/*
 * Drives the main menu screen. Start removes named AdMob banners, initializes AdMob and loads an
 * interstitial, then hides the menu and schedules disable_loading four seconds later to swap the
 * loading panel for the menu. Update fills loading_image in the meantime. When
 * canvas_script.for_next is set, disaable_for_level also runs after four seconds to open the level
 * panel and clear that flag. The public methods are button handlers that switch panels, open store
 * pages or quit, and showing ads is skipped whenever the ADSUNLOCK preference equals 1.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Advertisements;


public class mainmenuscript : MonoBehaviour {

	// Use this for initialization

	void Start () 
	{
		admob.Admob.Instance().removeBanner("add");
		admob.Admob.Instance().removeBanner("adds");
		admob.Admob.Instance().initAdmob("YOUR_ADMOB_BANNER_ID", "YOUR_ADMOB_INTERSTITIAL_ID");
		admob.Admob.Instance().loadInterstitial();



		// The menu stays hidden until disable_loading enables it again, so the loading panel is
		// what shows first.
		main_menu.SetActive (false);

		Invoke ("disable_loading", 4);
		if (canvas_script.for_next) {
			print ("yes complete");
			admob.Admob.Instance ().removeNativeBanner ("play_mod");
			admob.Admob.Instance ().removeNativeBanner ("mainmenu");
			admob.Admob.Instance().removeBanner("add");
			admob.Admob.Instance().removeBanner("adds");
			main_menu.SetActive (false);
			loading_image.fillAmount = 0;
			// This runs at the same four-second delay as disable_loading, so the main menu and the
			// level panel both end up active.
			Invoke ("disaable_for_level", 4);
		}

		if (PlayerPrefs.GetInt ("ADSUNLOCK") != 1) {
			admob.Admob.Instance ().showBannerRelative (admob.AdSize.MediumRectangle, admob.AdPosition.TOP_CENTER, 0, "add");
			// An interstitial is shown only if one has already loaded, and a new one is requested
			// straight after it.
			if (admob.Admob.Instance().isInterstitialReady()){admob.Admob.Instance().showInterstitial();admob.Admob.Instance().loadInterstitial();}
			StartApp.StartAppWrapper.init();
			StartApp.StartAppWrapper.loadAd();
			Heyzap.HeyzapAds.start("YOUR_HEYZAP_PUBLISHER_ID", Heyzap.HeyzapAds.FLAG_NO_OPTIONS);
			Heyzap.HZInterstitialAd.fetch();
		}
		// This reset covers both branches, so the fill that Update adds always starts from zero.
		loading_image.fillAmount = 0;


	}
	void disaable_for_level()
	{
		admob.Admob.Instance().removeBanner("add");
		admob.Admob.Instance().removeBanner("adds");
		level_panal.SetActive (true);
		canvas_script.for_next = false;
	}
	void disable_loading()
	{
		print ("yes alex its working , check it seem some another problem");
		loading_panal.SetActive (false);
		main_menu.SetActive (true);
		admob.Admob.Instance ().removeNativeBanner ("play_mod");
		admob.Admob.Instance ().removeNativeBanner ("mainmenu");
		admob.Admob.Instance().removeBanner("add");
		admob.Admob.Instance().removeBanner("adds");
		if (PlayerPrefs.GetInt ("ADSUNLOCK") != 1)
			admob.Admob.Instance().showBannerRelative(admob.AdSize.MediumRectangle, admob.AdPosition.TOP_RIGHT, 0,"add");
	}



	// Update is called once per frame
	void Update () {
		// Adds 0.01 per frame with no time scaling, so the image is full after about 100 frames
		// however long the loading delay is.
		loading_image.fillAmount += .01f;	
	}
public void play()
	{
		admob.Admob.Instance ().removeNativeBanner ("play_mod");
		admob.Admob.Instance ().removeNativeBanner ("mainmenu");
		admob.Admob.Instance().removeBanner("add");
		admob.Admob.Instance().removeBanner("adds");
		main_menu.SetActive (false);
		car_selectio.SetActive (true);
		// The car selection screen gets its own 400 by 70 banner named smart_banner, which
		// select_level removes when a level is chosen.
		if (PlayerPrefs.GetInt ("ADSUNLOCK") != 1)
			admob.Admob.Instance().showBannerRelative(new admob.AdSize(400,70), admob.AdPosition.BOTTOM_CENTER, 0,"smart_banner");
	}
	public void setting()
	{
		admob.Admob.Instance().removeBanner("add");
		admob.Admob.Instance ().removeNativeBanner ("loadingmain");
		setting_panal.SetActive (true);
	}
	public void like()
	{admob.Admob.Instance().removeBanner("add");
		Application.OpenURL ("https://play.google.com/store/apps/details?id=com.example.police.car.driving.apps");
	}
	public void more()
	{admob.Admob.Instance().removeBanner("add");
		Application.OpenURL ("https://play.google.com/store/apps/developer?id=Example+Studio");
	}
	public void quit()
	{
		quit_panal.SetActive (true);
	}
	public void privacy()
	{
		Application.OpenURL ("");
	}
	public void disable()
	{
		setting_panal.SetActive (false);
	}
	public void quit_ok()
	{
		Application.Quit ();
	}
	public void quit_no()
	{
		quit_panal.SetActive (false);
	}
	public GameObject loading_panal;
	public Image loading_image;
	public GameObject car_selectio;
	public GameObject setting_panal;
	public GameObject quit_panal;
	public GameObject level_panal;
	public GameObject main_menu;
}

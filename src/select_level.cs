/*
 * Runs the level selection screen. Start removes leftover native banners, initializes AdMob, hides
 * the level entries already counted in the green preference, and hides the loading panel after
 * four seconds. scene_1 and scene_2 are button handlers that save their int argument as the mode
 * preference, show the loading panel with an optional ad, and load build scene 1 or 2 three
 * seconds later.
 */
using UnityEngine;
using UnityEngine.UI;

public class select_level : MonoBehaviour {



	// Use this for initialization
	void Start () 
	{
	print(PlayerPrefs.GetInt("green"));
		admob.Admob.Instance ().removeNativeBanner ("play_mod");
		admob.Admob.Instance ().removeNativeBanner ("mainmenu");
		admob.Admob.Instance ().removeNativeBanner ("loadingmain");
		admob.Admob.Instance().initAdmob("YOUR_ADMOB_BANNER_ID", "YOUR_ADMOB_INTERSTITIAL_ID");
		admob.Admob.Instance().loadInterstitial();
		green_envir ();

		Invoke ("disable_loading", 4);
	}
	void disable_loading()
	{
		loading_panal.SetActive (false);
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	public void scene_1(int a)
	{
		admob.Admob.Instance().removeBanner("smart_banner");
		admob.Admob.Instance ().removeNativeBanner ("loadingmain");
		loading_image.fillAmount = 0;
		if (PlayerPrefs.GetInt ("ADSUNLOCK") != 1) {
			admob.Admob.Instance ().showBannerRelative (admob.AdSize.MediumRectangle, admob.AdPosition.TOP_RIGHT, 0, "adds");
			if (admob.Admob.Instance().isInterstitialReady()){admob.Admob.Instance().showInterstitial();admob.Admob.Instance().loadInterstitial();}
		}

		loading_panal.SetActive (true);
		// timer_1 reads this value to pick its starting seconds, so a button passing 1 gives 155
		// seconds.
		PlayerPrefs.SetInt ("mode", a);
		level_select.SetActive (false);
		// The delay keeps the loading panel and any interstitial on screen before the level loads.
		Invoke ("one_scene", 3);
	}	
	public void scene_2(int a)
	{
		admob.Admob.Instance().removeBanner("smart_banner");
		admob.Admob.Instance().removeNativeBanner ("loadingmain");
		PlayerPrefs.SetInt ("mode", a);
		loading_image.fillAmount = 0;
		if (PlayerPrefs.GetInt ("ADSUNLOCK") != 1) {
			admob.Admob.Instance().showBannerRelative(admob.AdSize.MediumRectangle, admob.AdPosition.BOTTOM_RIGHT, 0,"add");
			if (admob.Admob.Instance().isInterstitialReady()){admob.Admob.Instance().showInterstitial();admob.Admob.Instance().loadInterstitial();}
		}
		loading_panal.SetActive (true);
		Invoke ("second_scene", 3);
		level_select.SetActive (false);
	}	
	void one_scene()
	{
		admob.Admob.Instance().removeBanner("add");
		Application.LoadLevel (1);
	}
	void second_scene()
	{ admob.Admob.Instance().removeBanner("add");
		Application.LoadLevel (2);
	}
	void green_envir()
	{
		for (int i = 0; i < green.Length; i++) {
			// Entries whose index is below the stored green count are hidden, so green equal to 2
			// hides green[0] and green[1], while 0 or an unset key hides none.
			if (PlayerPrefs.GetInt ("green") > i) {
				print("not working alex" + 1);
				green [i].SetActive (false);
			}
		}
	}
	public GameObject loading_panal;
	public Image loading_image;
	public GameObject[] green;
	public GameObject level_select;

}

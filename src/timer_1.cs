using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Advertisements;
public class timer_1 : MonoBehaviour {
	private float time_remaining;
	public Text timer;
	public GameObject fail_panel;

	// Use this for initialization
	void Start () 
	{
		Advertisement.Initialize ("YOUR_UNITY_ADS_GAME_ID");

		adbool1 = true;
		// Starting seconds by "mode": 0 gives 70, 1 gives 155, 2 and 3 give 130, and any other
		// value gives 140.
		if (PlayerPrefs.GetInt ("mode") == 0) {
			time_remaining = 70;

		} else if (PlayerPrefs.GetInt ("mode") == 1) {
			time_remaining = 155;
		} else if (PlayerPrefs.GetInt ("mode") == 2) {
			time_remaining = 130;
		} else if (PlayerPrefs.GetInt ("mode") == 3) {
			time_remaining = 130;

		} else if (PlayerPrefs.GetInt ("mode") == 4) {
			time_remaining = 140;

		} else {
			time_remaining = 140;
		}
	}
	public bool adbool1;

	// Update is called once per frame
	void Update () {
		time_remaining -= Time.deltaTime;
		// The cast truncates toward zero, so the display reads 0 from 0.99 down to -0.99.
		timer.text = ((int)time_remaining).ToString();
		if (time_remaining < 0) {
			if (PlayerPrefs.GetInt ("ADSUNLOCK") != 1)
				admob.Admob.Instance().showBannerRelative(admob.AdSize.MediumRectangle, admob.AdPosition.BOTTOM_RIGHT, 0,"add");
			FCP_panal.fail_panal = true;
			// Past zero the fail flag, and the banner while ADSUNLOCK is not 1, are set every frame.
			// adbool1 limits the full-screen ad to one, tried in the order Heyzap, Unity Ads, StartApp.
			if (PlayerPrefs.GetInt ("ADSUNLOCK") != 1 && adbool1) {
			
			if (Heyzap.HZInterstitialAd.isAvailable ()) {
					Heyzap.HZInterstitialAd.Show ();
					Heyzap.HZInterstitialAd.fetch ();
						adbool1 = false;
			} else if (Advertisement.IsReady ()) {
					Advertisement.Show ();
						adbool1 = false;
			} else {
					StartApp.StartAppWrapper.showAd ();
					StartApp.StartAppWrapper.loadAd ();
						adbool1 = false;

			}
			}
		}

	}
	public Transform car;
	public Transform prado;

}

/*
 * Runs the in-game HUD: pause, restart, next, menu, settings and rating buttons, a filling loading
 * bar, and a siren toggle for the active car. Each handler sets Time.timeScale and shows or
 * removes named AdMob banners. Unless the ADSUNLOCK preference is 1, pausing shows one ad from the
 * first ready network, and restarting shows an AdMob interstitial and prepares the other networks.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Advertisements;

public class canvas_script : MonoBehaviour
{
    public GameObject pasue_panal;
    public GameObject loading_panal;
    public UnityEngine.UI.Image loading_image;


    public GameObject sound_emergency;


    public GameObject setting_panal;

    public GameObject fail_panal;

    public GameObject car1;
    public GameObject car2;

    /// <summary>
    /// Static, so it keeps its value across scene loads; Start clears it and next sets it.
    /// </summary>
    public static bool for_next;


    public GameObject l1;
    public GameObject l2;
    public GameObject l3;
    public GameObject l4;


    public bool adbool1;



    public GameObject emergency_on;
    public GameObject emergency_off;

    void Start()
    {
        admob.Admob.Instance().initAdmob("YOUR_ADMOB_BANNER_ID", "YOUR_ADMOB_INTERSTITIAL_ID");
        admob.Admob.Instance().loadInterstitial();
        for_next = false;
        admob.Admob.Instance().removeNativeBanner("play_mod");
        admob.Admob.Instance().removeNativeBanner("mainmenu");

        admob.Admob.Instance().removeBanner("add");
        admob.Admob.Instance().removeBanner("adds");
        // timeScale carries over between scenes, so a scene reached while paused would otherwise
        // stay slowed.
        Time.timeScale = 1;
        Advertisement.Initialize("YOUR_UNITY_ADS_GAME_ID");

        adbool1 = true;
    }


    void Update()
    {
        // Image.fillAmount is clamped to 0..1, so from 0 the bar is full after 50 frames (50 ×
        // 0.02) and then stays full.
        loading_image.fillAmount = loading_image.fillAmount + 0.02f;
    }



    public void pause_button()
    {
        adbool1 = true;

        if ((PlayerPrefs.GetInt("ADSUNLOCK") != 1) && adbool1)
        {
            // Networks are tried in this order: Unity Ads, Heyzap, then StartApp. The Heyzap and
            // StartApp branches request their next ad right after showing one.
            if (Advertisement.IsReady())
            {
                Advertisement.Show();
                adbool1 = false;
            }
            else if (Heyzap.HZInterstitialAd.isAvailable())
            {
                Heyzap.HZInterstitialAd.show();
                Heyzap.HZInterstitialAd.fetch();
                adbool1 = false;
            }
            else
            {
                StartApp.StartAppWrapper.showAd();
                StartApp.StartAppWrapper.loadAd();
                adbool1 = false;
            }


            // Named "adds" so resume, repeat and setting_button can remove it.
            admob.Admob.Instance().showBannerRelative(admob.AdSize.MediumRectangle, admob.AdPosition.TOP_RIGHT, 0, "adds");


        }




        // 0.01 slows play to about 1% speed instead of stopping it; resume, menu, repeat and the
        // other buttons set it back to 1.
        Time.timeScale = 0.01f;
        pasue_panal.SetActive(true);
    }

    public void repeat()
    {
        admob.Admob.Instance().removeBanner("adds");
        // Restored before the reload because the reloaded scene keeps the current timeScale.
        Time.timeScale = 1;
        loading_panal.SetActive(true);
        Application.LoadLevel(Application.loadedLevel);
        fail_panal.SetActive(false);
        pasue_panal.SetActive(false);
        loading_image.fillAmount = 0;


        if (PlayerPrefs.GetInt("ADSUNLOCK") != 1)
        {

            // Only AdMob shows an ad on restart; StartApp and Heyzap are only started and fetched
            // here.
            if (admob.Admob.Instance().isInterstitialReady())
            {
                admob.Admob.Instance().showInterstitial();
                admob.Admob.Instance().loadInterstitial();
            }
            StartApp.StartAppWrapper.init();
            StartApp.StartAppWrapper.loadAd();
            Heyzap.HeyzapAds.start("YOUR_HEYZAP_PUBLISHER_ID", Heyzap.HeyzapAds.FLAG_NO_OPTIONS);
            Heyzap.HZInterstitialAd.fetch();


            admob.Admob.Instance().showBannerRelative(admob.AdSize.MediumRectangle, admob.AdPosition.TOP_LEFT, 0, "add");


        }
    }



    void repeat_one()
    {

        print("yes it work");
        loading_panal.SetActive(false);

    }



    public void next()
    {
        admob.Admob.Instance().removeBanner("add");
        // menu loads the same scene without setting this flag, so the flag is the only difference
        // between the two paths.
        for_next = true;
        Application.LoadLevel(0);
        Time.timeScale = 1;
    }
    public void resume()
    {

        admob.Admob.Instance().removeBanner("adds");
        admob.Admob.Instance().removeBanner("add");
        Time.timeScale = 1;
        pasue_panal.SetActive(false);

    }


    public void rate_us()
    {
        admob.Admob.Instance().removeBanner("add");
        Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.policecardriving");
        Time.timeScale = 1;
    }


    public void menu()
    {
        admob.Admob.Instance().removeBanner("add");
        Time.timeScale = 1;
        Application.LoadLevel(0);

    }



    public void setting_button()
    {
        admob.Admob.Instance().removeBanner("adds");
        admob.Admob.Instance().removeBanner("add");
        Time.timeScale = 1;
        setting_panal.SetActive(true);

    }
    public void hide()
    {
        admob.Admob.Instance().removeBanner("add");
        Time.timeScale = 1;
        setting_panal.SetActive(false);
    }

    public void emergency_sound_on()
    {

        sound_emergency.SetActive(true);

        // When car1 is inactive, l3 and l4 are switched, whatever state car2 is in.
        if (car1.activeInHierarchy)
        {
            l1.SetActive(true);
            l2.SetActive(true);
        }
        else
        {
            l3.SetActive(true);
            l4.SetActive(true);
        }


        emergency_on.SetActive(false);
        emergency_off.SetActive(true);
    }

    public void emergency_sound_off()
    {

        sound_emergency.SetActive(false);
        emergency_on.SetActive(true);
        emergency_off.SetActive(false);

        if (car1.activeInHierarchy)
        {
            l1.SetActive(false);
            l2.SetActive(false);
        }
        else
        {
            l3.SetActive(false);
            l4.SetActive(false);
        }
    }

}

/*
 * When an object tagged Finish enters this trigger, it shows one interstitial unless ADSUNLOCK is
 * 1. It then sets FCP_panal's static fail_panal flag and deactivates its own object.
 */
using UnityEngine;
using UnityEngine.Advertisements;
using Heyzap;
using admob;


public class for_fail_panal : MonoBehaviour
{

    public bool adbool1;
    // Use this for initialization
    void Start()
    {
        Advertisement.Initialize("YOUR_UNITY_ADS_GAME_ID_2");
        // Only Start sets this to true, so later triggers of the same instance skip the ad.
        adbool1 = true;
        

    }

    // Update is called once per frame
    void Update()
    {

    }

    void OnTriggerEnter(Collider other)
    {
        if (other.gameObject.tag == "Finish")
        {
            print("yes it work");


                if (PlayerPrefs.GetInt("ADSUNLOCK") != 1 && adbool1)
                {
                   

                    // The order here is Heyzap, Unity Ads, then StartApp; canvas_script's
                    // pause_button tries Unity Ads first.
                    if(Heyzap.HZInterstitialAd.isAvailable())
                    {
                        HZInterstitialAd.Show();
                        HZInterstitialAd.fetch();
                        adbool1 = false;
                }
                else if (Advertisement.IsReady())
                {
                    Advertisement.Show();
                    adbool1 = false;
                }
                    else
                    {
                        StartApp.StartAppWrapper.showAd();
                        StartApp.StartAppWrapper.loadAd();
                        adbool1 = false;
                    }
                }
            FCP_panal.fail_panal = true;
            gameObject.SetActive(false);
            Invoke("wait", 3);
        }
    }


    void wait()
    {
        gameObject.SetActive(false);
    }
}

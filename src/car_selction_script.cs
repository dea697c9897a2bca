/*
 * Runs the car selection screen. next and previous cycle through the cars array and show one car
 * at a time. They store the shown index under the current_index preference, which
 * for_car_placement reads later. Update reads the saved score every frame. While prado is shown,
 * it locks selection until the score reaches 500. car_select shows ads and the loading panel, then
 * after four seconds loading_dis opens level selection.
 */
using UnityEngine;
using UnityEngine.UI;

public class car_selction_script : MonoBehaviour
{



    public GameObject level_selectoin;
    public GameObject car_selectoin;
    public GameObject[] cars;

    public GameObject main_menu;

    public GameObject lock1;

    public GameObject button1;

    public GameObject price;

    int score;
    public UnityEngine.UI.Text score_text;

    public UnityEngine.UI.Image loading_image;
    public GameObject loading_panal;


    public GameObject prado;



    /// <summary>
    /// Index into cars of the car now shown; next and previous keep it within 0..cars.Length-1.
    /// </summary>
    int current_index;
    // Use this for initialization
    void Start()
    {

        admob.Admob.Instance().initAdmob("YOUR_ADMOB_BANNER_ID", "YOUR_ADMOB_INTERSTITIAL_ID");
        admob.Admob.Instance().loadInterstitial();
        current_index = 0;
        // Only the first car is switched on here, so the others must start inactive for one car to
        // show at a time.
        cars[current_index].SetActive(true);

        admob.Admob.Instance().removeNativeBanner("play_mod");
        admob.Admob.Instance().removeNativeBanner("mainmenu");
        admob.Admob.Instance().removeNativeBanner("add");
    }

    // Update is called once per frame
    void Update()
    {
        score = PlayerPrefs.GetInt("score");
        score_text.text = score.ToString();

        if (prado.activeInHierarchy)
        {

            // Same as score >= 500: at 499 the lock and price show and the button hides, and at
            // 500 the car unlocks.
            if (score == 500 || score > 500)
            {
                lock1.SetActive(false);
                price.SetActive(false);
                button1.SetActive(true);
            }
            else
            {
                lock1.SetActive(true);
                price.SetActive(true);
                button1.SetActive(false);
            }
        }
        else
        {
            // Every car other than prado can always be selected.
            button1.SetActive(true);
            lock1.SetActive(false);
            price.SetActive(false);
        }

    }

    public void next()
    {

        cars[current_index].SetActive(false);
        current_index++;

        // Wraps forward: with 3 cars, index 2 becomes 3 and resets to 0.
        if (current_index >= cars.Length)
        {
            current_index = 0;
        }



        cars[current_index].SetActive(true);
        PlayerPrefs.SetInt("current_index", current_index);

    }

    public void previous()
    {

        cars[current_index].SetActive(false);
        current_index--;

        // Wraps backward: from 0 the index becomes -1 and moves to cars.Length - 1.
        if (current_index == -1)
        {
            current_index = cars.Length - 1;
        }
        cars[current_index].SetActive(true);
        PlayerPrefs.SetInt("current_index", current_index);
    }



    public void car_select()
    {

        admob.Admob.Instance().removeBanner("smart_banner");
        admob.Admob.Instance().removeBanner("add");


        if (PlayerPrefs.GetInt("ADSUNLOCK") != 1)
        {
            if (admob.Admob.Instance().isInterstitialReady())
            {
                admob.Admob.Instance().showInterstitial();
                admob.Admob.Instance().loadInterstitial();
            }

            admob.Admob.Instance().showBannerRelative(admob.AdSize.MediumRectangle, admob.AdPosition.TOP_CENTER, 0, "add");
        }


        loading_panal.SetActive(true);


        loading_image.fillAmount = 0;


        // Invoke counts scaled time, so the 4 seconds depend on Time.timeScale.
        Invoke("loading_dis", 4);

        car_selectoin.SetActive(false);

        // Saved here as well, so the index is stored even if next or previous was never pressed;
        // it is 0 in that case.
        PlayerPrefs.SetInt("current_index", current_index);
    }

    void loading_dis()
    {
        admob.Admob.Instance().removeBanner("smart_banner");
        level_selectoin.SetActive(true);

        admob.Admob.Instance().removeNativeBanner("play_mod");
        admob.Admob.Instance().removeNativeBanner("mainmenu");
        admob.Admob.Instance().removeBanner("add");

        loading_panal.SetActive(false);


        if (PlayerPrefs.GetInt("ADSUNLOCK") != 1)
            admob.Admob.Instance().showBannerRelative(new admob.AdSize(400, 70), admob.AdPosition.BOTTOM_CENTER, 0, "smart_banner");
    }

    public void back()
    {

        admob.Admob.Instance().removeBanner("smart_banner");
        main_menu.SetActive(true);
        car_selectoin.SetActive(false);
    }

    public void back_leel()
    {
        car_selectoin.SetActive(true);
        level_selectoin.SetActive(false);
    }
}

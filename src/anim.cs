/*
 * Runs the level's end sequence. Start records the tagged Player's position, resets the static
 * flags and time scale, starts ads and activates every car. While coun.one_car_destroy is set,
 * each frame shrinks the car count and swaps in an empty array of that size. When the array
 * reaches zero, the camera pulls back and orbits the player. for_complete runs seven seconds
 * later.
 */
using UnityEngine;

public class anim : MonoBehaviour
{
    public GameObject[] car;

    public bool adbool1;

    public GameObject cemera_rcc;

    public GameObject maincam;

    private int size;

    private GameObject player_car;

    public static bool for_camerah;

    public Vector3 point;

    public static bool only_for_complete;

    private void Start()
    {
        only_for_complete = false;
        player_car = GameObject.FindGameObjectWithTag("Player");
        point = player_car.transform.position;
        size = car.Length;
        for_camerah = false;
        Time.timeScale = 1f;
        UnityEngine.Advertisements.Advertisement.Initialize("YOUR_UNITY_ADS_GAME_ID");
        adbool1 = true;
        foreach (GameObject carObject in car)
        {
            carObject.SetActive(true);
        }
    }

    private void Update()
    {
        if (for_camerah)
        {
            // Orbits at 40 degrees per second around the player's current position.
            maincam.transform.RotateAround(player_car.transform.position, Vector3.up, Time.deltaTime * 40f);
        }
        if (coun.one_car_destroy)
        {
            size--;
            try
            {
                // A negative size throws here, and the catch keeps the previous array.
                car = new GameObject[size];
            }
            catch (System.Exception)
            {
            }
            // only_for_complete makes this branch run once, even if later frames still see a
            // zero-length array.
            if (car.Length == 0 && !only_for_complete)
            {
                only_for_complete = true;
                if (car.Length < 1)
                {
                    Debug.Log("my condition");
                    cemera_rcc.GetComponent<RCC_Camera>().distance = 12f;
                    cemera_rcc.GetComponent<RCC_Camera>().height = 8f;
                    for_camerah = true;
                    Invoke("for_complete", 7f);
                }
            }
        }
    }

    private void for_complete()
    {
        FCP_panal.complete_panal = true;
        adbool1 = true;
        // An ADSUNLOCK value of 1 skips ads. Otherwise the first ready provider is used, and the
        // last one is used with no readiness check.
        if (PlayerPrefs.GetInt("ADSUNLOCK") != 1 && adbool1)
        {
            if (UnityEngine.Advertisements.Advertisement.IsReady())
            {
                UnityEngine.Advertisements.Advertisement.Show();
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
        }
    }
}

/*
 * Each frame, copies the stored "score" preference into the score text and reacts to three static
 * flags that other code sets to open the fail, complete or pause panel. Each branch clears its
 * flag, so its side effects run once per request. Time is then slowed to 0.01 instead of being
 * stopped.
 */
using UnityEngine;
using UnityEngine.UI;
public class FCP_panal : MonoBehaviour
{
    public GameObject fail;
    public GameObject complete;
    public GameObject pause;
    public static bool fail_panal;
    public static bool complete_panal;
    public static bool pause_panal;
    public Text score_text;

    int score;
    GameObject car;
    int player_level;
    void Start()
    {
        // Static flags outlive scene loads, so they are cleared here to keep a leftover request
        // from opening a panel at start.
        fail_panal = false;
        complete_panal = false;
        pause_panal = false;
        RCC_Settings.Instance.useSteeringWheelForSteering = true;

    }

    void Update()
    {
        score = PlayerPrefs.GetInt("score");
        score_text.text = score.ToString();
        if (fail_panal)
        {
            Time.timeScale = 0.01f;
            fail.SetActive(true);
            if (PlayerPrefs.GetInt("ADSUNLOCK") != 1)
                admob.Admob.Instance().showBannerRelative(admob.AdSize.MediumRectangle, admob.AdPosition.TOP_RIGHT, 0, "add");
            fail_panal = false;
            Time.timeScale = 0.01f;
        }

        if (complete_panal)
        {
            complete_panal = false;
            print(" the value of level now player_level ==" + player_level);
            // If player_level is 4, it becomes 5, "green" is raised to 5 if it is below that, and
            // score gains 100.
            PlayerPrefs.SetInt("player_level", PlayerPrefs.GetInt("player_level") + 1);
            player_level = PlayerPrefs.GetInt("player_level");
            print(" the value of level after increment" + player_level);
            if (PlayerPrefs.GetInt("green") < player_level)
            {
                PlayerPrefs.SetInt("green", player_level);
                print("yes condition is executing");
            }
            PlayerPrefs.SetInt("score", PlayerPrefs.GetInt("score") + 100);
            print("yes triger");
            // A banner is requested unless "ADSUNLOCK" equals 1.
            if (PlayerPrefs.GetInt("ADSUNLOCK") != 1)
                admob.Admob.Instance().showBannerRelative(admob.AdSize.MediumRectangle, admob.AdPosition.TOP_RIGHT, 0, "add");
            complete.SetActive(true);
           
            Time.timeScale = 0.01f;
        }
        if (pause_panal)
        {
            Time.timeScale = 0.01f;
            pause.SetActive(true);
            pause_panal = false;
        }

    }
}

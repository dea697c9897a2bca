/*
 * Each frame, turns this object to face the current checkpoint in one of six target arrays, chosen
 * by the stored "mode" preference, and steps to the next checkpoint once the object comes within 8
 * units of it. The index is shared by all six arrays and stops at the last element, so the object
 * ends up facing the final target. The chosen array must hold at least one element.
 */
using UnityEngine;

public class Aerow_Direction : MonoBehaviour
{
    public GameObject[] Targets1;
    public GameObject[] Targets2;
    public GameObject[] Targets3;
    public GameObject[] Targets4;
    public GameObject[] Targets5;
    public GameObject[] Targets6;
    public GameObject aero;

    /// <summary>
    /// Index into whichever target array the mode selects. It starts at 0 and is only ever
    /// incremented, or pulled back at the end.
    /// </summary>
    int current_Chk_point = 0;

    public GameObject level_manager;
    void Start()
    {
    }

    void Update()
    {

        // The mode is read from PlayerPrefs every frame, with values 0 to 5 mapping to Targets1 to
        // Targets6. Any other value leaves the rotation and index untouched.
        if (PlayerPrefs.GetInt("mode") == 0)
        {
            this.gameObject.transform.LookAt(Targets1[current_Chk_point].transform.position);
            // Distance is measured from this object's own position. The 8-unit radius decides when
            // a checkpoint counts as reached.
            if (Vector3.Distance(this.gameObject.transform.position, Targets1[current_Chk_point].transform.position) < 8f)
            {
                // With three targets, reaching index 2 pushes the index to 3, which equals Length,
                // so it drops back to 2 and the object keeps facing the last target.
                current_Chk_point++;
                if (current_Chk_point == Targets1.Length)
                {
                    current_Chk_point--;
                }

            }
        }
        else if (PlayerPrefs.GetInt("mode") == 1)
        {
            this.gameObject.transform.LookAt(Targets2[current_Chk_point].transform.position);
            if (Vector3.Distance(this.gameObject.transform.position, Targets2[current_Chk_point].transform.position) < 8f)
            {
                current_Chk_point++;
                if (current_Chk_point == Targets2.Length)
                {
                    current_Chk_point--;
                }

            }
            // This logs every frame while modes 1 to 5 are active.
            print("ok thuis is second");
        }
        else if (PlayerPrefs.GetInt("mode") == 2)
        {
            this.gameObject.transform.LookAt(Targets3[current_Chk_point].transform.position);
            if (Vector3.Distance(this.gameObject.transform.position, Targets3[current_Chk_point].transform.position) < 8f)
            {
                current_Chk_point++;
                if (current_Chk_point == Targets3.Length)
                {
                    current_Chk_point--;
                }

            }
            print("ok thuis is second");
        }
        else if (PlayerPrefs.GetInt("mode") == 3)
        {
            this.gameObject.transform.LookAt(Targets4[current_Chk_point].transform.position);
            if (Vector3.Distance(this.gameObject.transform.position, Targets4[current_Chk_point].transform.position) < 8f)
            {
                current_Chk_point++;
                if (current_Chk_point == Targets4.Length)
                {
                    current_Chk_point--;
                }

            }
            print("ok thuis is second");
        }
        else if (PlayerPrefs.GetInt("mode") == 4)
        {
            this.gameObject.transform.LookAt(Targets5[current_Chk_point].transform.position);
            if (Vector3.Distance(this.gameObject.transform.position, Targets5[current_Chk_point].transform.position) < 8f)
            {
                current_Chk_point++;
                if (current_Chk_point == Targets5.Length)
                {
                    current_Chk_point--;
                }

            }
            print("ok thuis is second");
        }
        else if (PlayerPrefs.GetInt("mode") == 5)
        {
            this.gameObject.transform.LookAt(Targets6[current_Chk_point].transform.position);
            if (Vector3.Distance(this.gameObject.transform.position, Targets6[current_Chk_point].transform.position) < 8f)
            {
                current_Chk_point++;
                if (current_Chk_point == Targets6.Length)
                {
                    current_Chk_point--;
                }

            }
            print("ok thuis is second");
        }

    }
}

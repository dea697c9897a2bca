/*
 * Activates only the level picked by the mode preference. It then places the car picked by
 * current_index at that level's start point. levels and start_points use the same index, so their
 * order must match.
 */
using UnityEngine;

public class for_car_placement : MonoBehaviour
{


    public GameObject[] levels;

    public GameObject[] cars;

    public GameObject[] start_points;


    int posi;

    // Use this for initialization
    void Start()
    {
        foreach (GameObject h in levels)
        {
            h.SetActive(false);
        }
        posi = PlayerPrefs.GetInt("mode");
        levels[posi].SetActive(true);



        int car_index = PlayerPrefs.GetInt("current_index");


        cars[car_index].SetActive(true);

        cars[car_index].transform.position = start_points[posi].transform.position;
        cars[car_index].transform.rotation = start_points[posi].transform.rotation;
    }

    // Update is called once per frame
    void Update()
    {

    }
}

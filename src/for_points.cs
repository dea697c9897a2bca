using UnityEngine;

/// <summary>
/// Holds six point lists set in the inspector. This class reads none of them.
/// </summary>
public class for_points : MonoBehaviour
{
    public GameObject[] points_1;

    public GameObject[] points_2;

    public GameObject[] points_3;
    public GameObject[] points_4;
    public GameObject[] points_5;
    public GameObject[] points_6;
    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {

    }
}

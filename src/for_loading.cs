using UnityEngine;

/// <summary>
/// Has no behaviour. Adding it only attaches this component to the object.
/// </summary>
public class for_loading : MonoBehaviour
{



    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {

    }
}

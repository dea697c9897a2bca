using UnityEngine;

public class for_rotation : MonoBehaviour
{

    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {

        // The second argument is the angle, so it turns one degree per frame about the up axis.
        transform.Rotate(Vector3.up * Time.deltaTime, 1);
    }
}

using UnityEngine;

public class direction : MonoBehaviour
{

    GameObject another_object;
    // Use this for initialization
    void Start()
    {
        another_object = GameObject.FindGameObjectWithTag("Finish");
    }

    // Update is called once per frame
    void Update()
    {

        // Turns every frame toward the Finish-tagged object, found once in Start.
        transform.LookAt(another_object.transform.position);
    }
}

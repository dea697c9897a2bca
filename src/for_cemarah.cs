using UnityEngine;

public class for_cemarah : MonoBehaviour
{

    public GameObject cemrah_target;
    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {

    }


    void OnTriggerEnter(Collider other)
    {
        if (other.gameObject.tag == "for_cam")
        {
            // Raises the target by 9 and moves it back 11 on z. Each entry adds again, so the
            // offsets stack.
            cemrah_target.transform.position = new Vector3(cemrah_target.transform.position.x,cemrah_target.transform.position.y+9,cemrah_target.transform.position.z-11);
        }
    }
}

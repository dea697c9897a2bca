/*
 * Counts collisions with objects tagged Player, and each hit shrinks bar's x scale by 0.9. On the
 * second hit it sets the static one_car_destroy flag. From then on, Update keeps the OilExplosion
 * object active at this object's position. Three seconds later it hides that object and destroys
 * this one.
 */
using UnityEngine;

public class coun : MonoBehaviour
{
    GameObject level_manager;
    int count;
    public GameObject bar;

    GameObject partical;



    /// <summary>
    /// Static, so every instance shares it, and each instance's Start resets it to false.
    /// </summary>
    public static bool one_car_destroy;


    bool exploding;

    // Use this for initialization
    void Start()
    {

        exploding = false;
        one_car_destroy = false;

        partical = GameObject.Find("OilExplosion");

    }

    // Update is called once per frame
    void Update()
    {

        if (exploding)
        {
            partical.SetActive(true);
            partical.transform.position = this.transform.position;
        }
    }

    void OnCollisionEnter(Collision collision)
    {

        if (collision.gameObject.tag == "Player")
        {

            bar.transform.localScale = new Vector3(bar.transform.localScale.x - 0.9f, bar.transform.localScale.y, bar.transform.localScale.z);


            count = count + 1;
            print(count);
            if (count > 1)
            {
                one_car_destroy = true;

                exploding = true;
                Invoke("for_destroy", 3);
            }
        }

    }


    void for_destroy()
    {
        partical.SetActive(false);
        Destroy(gameObject);
    }
}

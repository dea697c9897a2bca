/*
 * When an object tagged Player touches this object, the bar shrinks by 0.5 along x and the
 * OilExplosion object found in Start is moved here and shown. After three seconds
 * FCP_panal.complete_panal is set; after four the explosion is hidden and this object is
 * destroyed. The green preference is raised to this instance's hit count whenever that count is
 * higher.
 */
using UnityEngine;

public class second_count : MonoBehaviour {
	private GameObject level_manager;
	private int  count;
	private int hits;
	public GameObject bar;

	// Use this for initialization
	void Start () {
		partical = GameObject.Find ("OilExplosion");
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	void OnCollisionEnter(Collision collision)
	{
		if (collision.gameObject.tag=="Player")
		{
			bar.transform.localScale = new Vector3 (bar.transform.localScale.x - .5f, bar.transform.localScale.y, bar.transform.localScale.z);
			partical.SetActive (true);
			partical.transform.position = transform.position;
			Invoke ("for_destroy", 4);
			Invoke ("complete", 3);
			hits = hits+1;

			if (PlayerPrefs.GetInt ("green") < hits) {
				PlayerPrefs.SetInt ("green", hits);
			}
		}
	}
	void for_destroy()
	{
		partical.SetActive (false);
		Destroy (gameObject);
	}
	void complete()
	{
		FCP_panal.complete_panal = true;
	}
	GameObject partical;
}

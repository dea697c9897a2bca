/*
 * Stores the chosen steering mode as the PlayerPrefs integer steering_option and applies it every
 * frame to the RCC_Settings steering flags, showing only the matching indicator object. The three
 * public methods only write 0, 1 or 2, and Update picks up the change on the next frame.
 */
using UnityEngine;

public class main_menu : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		// Any value other than 0, 1 or 2 matches no branch, so the flags and indicators keep
		// whatever state they last had.
		if (PlayerPrefs.GetInt ("steering_option") == 0) {
			RCC_Settings.Instance.useAccelerometerForSteering = false;
			RCC_Settings.Instance.useSteeringWheelForSteering = false;
			streeing_active.SetActive (false);
			tilt_active.SetActive (false);
			button_active.SetActive (true);
		} else if (PlayerPrefs.GetInt ("steering_option") == 1) {
			RCC_Settings.Instance.useAccelerometerForSteering = false;
			RCC_Settings.Instance.useSteeringWheelForSteering = true;
			streeing_active.SetActive (true);
			tilt_active.SetActive (false);
			button_active.SetActive (false);
		} else if (PlayerPrefs.GetInt ("steering_option") == 2) {
			streeing_active.SetActive (false);
			tilt_active.SetActive (true);
			button_active.SetActive (false);
			RCC_Settings.Instance.useAccelerometerForSteering = true;
			RCC_Settings.Instance.useSteeringWheelForSteering = false;

		}
	}
	public void tilt()
	{
		PlayerPrefs.SetInt ("steering_option", 2);
	}
	public void OnSteering()
	{
		PlayerPrefs.SetInt ("steering_option", 1);
	}
	public void Onbutton()
	{
		PlayerPrefs.SetInt ("steering_option", 0);
	}

	public GameObject streeing_active;
	public GameObject button_active;
	public GameObject tilt_active;
}

/*
 * Settings menu buttons: opening or closing the settings canvas enables the camera's rotateCamera
 * component and sets it to move to location 1 or 0, and the control scheme toggles between 1
 * ("Buttons") and 2 ("Tilt") and is saved to PlayerPrefs.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class goToSettingsCanvas : MonoBehaviour {

	public Camera cam;
	public Text buttonText;

	public GameObject settingsCanvas;

	// Use this for initialization
	void Start () {

		// Only 1 is shown as Buttons; any other value, including an unset 0, is shown as Tilt, and
		// toggling it sets it to 1.
		if (SplashScreen.platformControlls == 1) {
			buttonText.text = "Buttons";
		} else {
			buttonText.text = "Tilt";
		}
	}

	public void toSettingsCanvas(){
	
		cam.GetComponent<rotateCamera> ().enabled = true;
		cam.GetComponent<rotateCamera> ().toRotate = 1;
		cam.GetComponent<rotateCamera> ().moveLocation = 1;



		settingsCanvas.gameObject.SetActive (true);
	}

	public void returnFromSettingsCanvas(){


		cam.GetComponent<rotateCamera> ().enabled = true;
		cam.GetComponent<rotateCamera> ().toRotate = 1;
		cam.GetComponent<rotateCamera> ().moveLocation = 0;

		settingsCanvas.gameObject.SetActive (false);
	}

	public void changeControllerType(){

		if (SplashScreen.platformControlls == 1) {
			buttonText.text = "Tilt";
			SplashScreen.platformControlls = 2;
		} else{
			buttonText.text = "Buttons";
			SplashScreen.platformControlls = 1;
		}
		PlayerPrefs.SetInt ("platformControlls", SplashScreen.platformControlls);
	}

}

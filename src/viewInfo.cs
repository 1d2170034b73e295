/*
 * Shows and hides an info canvas. Each call enables the camera's rotateCamera component and sets
 * its toRotate to 1; moveLocation is 1 when showing and 0 when returning. Showing also hides the
 * menu's upgrade canvas.
 */
using UnityEngine;

public class viewInfo : MonoBehaviour {

	public Camera cam;
	public GameObject infoCanvas, levelController;

	void Start () {
	
	}

	public void viewGameInfo() {
		cam.GetComponent<rotateCamera>().enabled = true;
		cam.GetComponent<rotateCamera>().toRotate = 1;
		cam.GetComponent<rotateCamera>().moveLocation = 1;

		infoCanvas.gameObject.SetActive(true);


		levelController.GetComponent<MenuControllerScript>().upgradeCanvas.SetActive(false);
	}

	public void returnFromInfoScreen() {
		cam.GetComponent<rotateCamera>().enabled = true;
		cam.GetComponent<rotateCamera>().toRotate = 1;
		cam.GetComponent<rotateCamera>().moveLocation = 0;

		infoCanvas.gameObject.SetActive(false);
	}




}

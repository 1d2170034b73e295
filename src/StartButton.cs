/*
 * Runs one-off menu prompts at Start and lets the start button hand control to the camera
 * rotation.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class StartButton : MonoBehaviour
{
	public Canvas loadingCanvas;

	public GameObject textCanvas;

	public GameObject cookieCanvas;

	public GameObject ratingCanvas;

	public GameObject menuController;

	public Camera cam;

	private Text vehicleText;

	private void Start()
	{
		// FirstStart is stored as 1 immediately, so the cookie canvas and camera move appear only
		// when the key was not yet saved.
		if (PlayerPrefs.GetInt("FirstStart", 0) == 0)
		{
			PlayerPrefs.SetInt("FirstStart", 1);
			cam.GetComponent<rotateCamera>().enabled = true;
			cam.GetComponent<rotateCamera>().toRotate = 1;
			cookieCanvas.gameObject.SetActive(value: true);
		}
		vehicleText = textCanvas.GetComponent<Text>();
		// At a start count of exactly 4 the rating prompt is shown. The count is then set to 6 and
		// saved, so this check cannot match again unless the count changes elsewhere.
		if (SplashScreen.gameStartCount == 4)
		{
			cam.GetComponent<rotateCamera>().enabled = true;
			cam.GetComponent<rotateCamera>().toRotate = 1;
			cam.GetComponent<rotateCamera>().moveLocation = 1;
			ratingCanvas.gameObject.SetActive(value: true);
			SplashScreen.gameStartCount = 6;
			PlayerPrefs.SetInt("gameStartCount", SplashScreen.gameStartCount);
		}
	}

	private void Update()
	{
	}

	public void startGame()
	{
		// Only when canStart is 1 does the camera begin turning with rotationLocation 1 and the
		// upgrade panel close; otherwise the press does nothing.
		if (SplashScreen.canStart == 1)
		{
			cam.GetComponent<rotateCamera>().enabled = true;
			cam.GetComponent<rotateCamera>().rotationLocation = 1;
			menuController.GetComponent<MenuControllerScript>().upgradeCanvas.SetActive(value: false);
		}
	}
}

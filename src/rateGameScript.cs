/*
 * Showing the rating panel slides the camera forward through rotateCamera with moveLocation 1, and
 * hiding it slides the camera back with moveLocation 0. rateMyGame opens the store page.
 */
using UnityEngine;
using UnityEngine.UI;

public class rateGameScript : MonoBehaviour
{
	public Camera cam;

	public Image rateImage;

	public Sprite iOSrate;

	public GameObject ratingCanvas;

	private void Start()
	{
	}

	public void showRatingCanvas()
	{
		cam.GetComponent<rotateCamera>().enabled = true;
		cam.GetComponent<rotateCamera>().toRotate = 1;
		cam.GetComponent<rotateCamera>().moveLocation = 1;
		ratingCanvas.gameObject.SetActive(value: true);
	}

	public void hideRatingCanvas()
	{
		cam.GetComponent<rotateCamera>().enabled = true;
		cam.GetComponent<rotateCamera>().toRotate = 1;
		// With moveLocation 0, rotateCamera backs the camera off past z -12.6 and then clears
		// toRotate.
		cam.GetComponent<rotateCamera>().moveLocation = 0;
		ratingCanvas.gameObject.SetActive(value: false);
	}

	public void rateMyGame()
	{
		Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.game");
	}
}

/*
 * When the player enters this trigger, it switches to a second camera, hides the UI canvas, plays
 * the attached audio and halves game speed; a coroutine restores all of this afterwards.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class actionCamScript : MonoBehaviour {

	
	public Camera mainCam;
	public Camera actionCam;
	private AudioSource audioHeartbeat;

	public GameObject canvas;

	private void Start()
	{
		audioHeartbeat = GetComponent<AudioSource>();
		canvas = GameObject.Find("Canvas");
	}

	void OnTriggerEnter(Collider other)
	{
		if (other.CompareTag ("Player")) {
			canvas.SetActive (false);
			audioHeartbeat.Play ();
			mainCam.enabled = false;
			actionCam.enabled = true;
			StartCoroutine (returnToMainCam ());

			Time.timeScale = 0.5f;
		}
	}

	IEnumerator returnToMainCam()
	{
		// WaitForSeconds uses scaled time, so at timeScale 0.5 this lasts about 2.8 real seconds.
		yield return new WaitForSeconds (1.4f);

		canvas.SetActive (true);
		mainCam.enabled = true;
		actionCam.enabled = false;

		Time.timeScale = 1;
		audioHeartbeat.Stop ();

	}
}

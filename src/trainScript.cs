/*
 * Loops a train: the Animator plays a pass, trainHasPassed hides the cars and schedules the next
 * pass after a random wait, and Update scales the cistern's sound by distance to the player car.
 */
using System.Collections;
using UnityEngine;

public class trainScript : MonoBehaviour
{
	public GameObject levelController;

	public GameObject playerCar;

	public GameObject train;

	public GameObject cistern;

	public GameObject wagon;

	public float fadeDistance = 15f;

	private void Start()
	{
		StartCoroutine(getCar());
	}

	private void Update()
	{
		if (playerCar != null)
		{
			// Volume is fadeDistance divided by distance, e.g. 15 at 30 units gives 0.5 and 15 at
			// 60 gives 0.25; nothing is set until getCar fills playerCar about a second after
			// Start.
			cistern.GetComponent<AudioSource>().volume = fadeDistance / Vector3.Distance(cistern.transform.position, playerCar.transform.position);
		}
	}

	public void trainHasPassed()
	{
		GetComponent<Animator>().enabled = false;
		train.SetActive(value: false);
		cistern.SetActive(value: false);
		wagon.SetActive(value: false);
		StartCoroutine(startTrain());
	}

	private IEnumerator startTrain()
	{
		// Integer Random.Range excludes 25, so the train returns after 10 to 24 whole seconds.
		yield return new WaitForSeconds(Random.Range(10, 25));
		train.SetActive(value: true);
		cistern.SetActive(value: true);
		wagon.SetActive(value: true);
		GetComponent<Animator>().enabled = true;
	}

	private IEnumerator getCar()
	{
		yield return new WaitForSeconds(1f);
		playerCar = levelController.GetComponent<LevelControllerScript>().selectedCar;
	}
}

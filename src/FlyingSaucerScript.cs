/*
 * With a one-in-ten chance at Start, waits a random delay, then enables this object's Animator and
 * shows the saucer; disableSaucer turns both off again.
 */
using System.Collections;
using UnityEngine;

public class FlyingSaucerScript : MonoBehaviour
{
	public GameObject flyingSaucer;

	public bool playAnim;

	public int minTime = 15;

	public int maxTime = 25;

	private void Start()
	{
		if (Random.Range(0, 10) == 5)
		{
			StartCoroutine(flySaucer());
			print("Aliens are coming");
		}
	}

	private IEnumerator flySaucer()
	{
		// Integer Random.Range excludes its maximum, so the defaults give a whole-second wait from
		// 15 to 24.
		yield return new WaitForSeconds(Random.Range(minTime, maxTime));
		GetComponent<Animator>().enabled = true;
		flyingSaucer.SetActive(value: true);
	}

	public void disableSaucer()
	{
		GetComponent<Animator>().enabled = false;
		flyingSaucer.SetActive(value: false);
	}
}

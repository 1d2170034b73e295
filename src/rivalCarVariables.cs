/*
 * Every four seconds, checks whether this rival car has moved less than three units and, if so,
 * puts it back at its tracker object.
 */
using System.Collections;
using UnityEngine;

public class rivalCarVariables : MonoBehaviour
{
	public bool ahaedOfPlayer;

	public GameObject carTrackerObjectLocation;

	private Vector3 prevCoordinates;

	private Vector3 currentCoordinates;

	private void Start()
	{
		prevCoordinates = transform.position;
		StartCoroutine(hasCrashed());
	}

	/// <summary>
	/// Each run starts the next before ending, so one check stays pending per car; prevCoordinates
	/// keeps the position measured before any reset.
	/// </summary>
	private IEnumerator hasCrashed()
	{
		yield return new WaitForSeconds(4f);
		currentCoordinates = transform.position;
		if (Vector3.Distance(prevCoordinates, currentCoordinates) < 3f)
		{
			// The reset spot is 2 units above and 3 back along world z from the tracker, upright
			// and facing the tracker's yaw.
			transform.position = new Vector3(carTrackerObjectLocation.transform.position.x, carTrackerObjectLocation.transform.position.y + 2f, carTrackerObjectLocation.transform.position.z - 3f);
			transform.localEulerAngles = new Vector3(0f, carTrackerObjectLocation.transform.eulerAngles.y, 0f);
		}
		prevCoordinates = currentCoordinates;
		StartCoroutine(hasCrashed());
	}
}

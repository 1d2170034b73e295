/*
 * Resizes this object's box collider at Start and shows the saved plate text, defaulting to
 * "player". enteredCollider is set when a collider not tagged Player enters and cleared when one
 * leaves.
 */
using System;
using TMPro;
using UnityEngine;

public class licensePlateScript : MonoBehaviour
{
	public TextMeshPro licensePlateText;

	public bool enteredCollider;

	private void Start()
	{
		GetComponent<BoxCollider>().size = new Vector3(0.0015f, 0.0077f, 0.002f);
		try
		{
			licensePlateText.text = PlayerPrefs.GetString("licensePlateText", "player");
		}
		catch (Exception)
		{
		}
	}

	private void OnTriggerEnter(Collider col)
	{
		if (col.gameObject.tag != "Player")
		{
			enteredCollider = true;
		}
	}

	private void OnTriggerExit(Collider col)
	{
		if (col.gameObject.tag != "Player")
		{
			enteredCollider = false;
		}
	}
}

/*
 * Hides its own GameObject whenever disableText is called.
 */
using UnityEngine;

public class pointsEarnedTextScript : MonoBehaviour
{
	public void disableText()
	{
		gameObject.SetActive(value: false);
	}
}

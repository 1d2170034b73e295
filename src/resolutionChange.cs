/*
 * Holds a camera reference; its Start and Update are empty.
 */
using UnityEngine;

public class resolutionChange : MonoBehaviour
{
	public Camera Cam1;

	private void Start()
	{
	}

	private void Update()
	{
	}
}

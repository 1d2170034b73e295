/*
 * Moves the menu camera one fixed step per frame. With toRotate at 0 it turns about y; otherwise
 * it slides along z. It disables itself on reaching the turn or move target.
 */
using UnityEngine;

public class rotateCamera : MonoBehaviour
{
	public Camera cam;

	public int rotationLocation;

	public int toRotate;

	public int moveLocation = 1;

	private void Start()
	{
	}

	private void Update()
	{
		if (toRotate == 0)
		{
			if (rotationLocation == 1)
			{
				// Compared against the raw quaternion y component, not degrees; each frame adds
				// 1.5 degrees of yaw, so the speed depends on frame rate.
				if (cam.transform.rotation.y < 0.851f)
				{
					cam.transform.Rotate(0f, 1.5f, 0f);
				}
				else
				{
					cam.GetComponent<rotateCamera>().enabled = false;
				}
			}
			else if (cam.transform.rotation.y > 0.024883f)
			{
				cam.transform.Rotate(0f, -1.5f, 0f);
			}
		}
		else if (moveLocation == 1)
		{
			if (cam.transform.position.z < -2.61f)
			{
				cam.transform.position += new Vector3(0f, 0f, 0.2f);
			}
			else
			{
				cam.GetComponent<rotateCamera>().enabled = false;
			}
		}
		else if (cam.transform.position.z >= -12.6f)
		{
			cam.transform.position -= new Vector3(0f, 0f, 0.2f);
		}
		else
		{
			toRotate = 0;
			cam.GetComponent<rotateCamera>().enabled = false;
		}
	}
}

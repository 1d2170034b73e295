/*
 * Pressing P toggles the plane's Animator on and off; entering any trigger turns it on and sets
 * playAnim on the assigned animator.
 */
using UnityEngine;

public class cameraEndSc : MonoBehaviour
{
	public GameObject plane;

	public Animator anim;

	private void Start()
	{
	}

	private void Update()
	{
		if (Input.GetKeyUp(KeyCode.P))
		{
			if (!plane.GetComponent<Animator>().enabled)
			{
				plane.GetComponent<Animator>().enabled = true;
			}
			else
			{
				plane.GetComponent<Animator>().enabled = false;
			}
		}
	}

	private void OnTriggerEnter(Collider col)
	{
		plane.GetComponent<Animator>().enabled = true;
		anim.SetBool("playAnim", value: true);
	}
}

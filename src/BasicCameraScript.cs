/*
 * Chase camera that keeps a fixed 5-unit horizontal distance behind its target, easing its yaw and
 * height (2.4 above the target) toward the target's each frame before aiming at it.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class BasicCameraScript : MonoBehaviour {

	[SerializeField] private Transform target;


	// Use this for initialization
	void Start () {
		
	}

	void LateUpdate()
	{
		if(!target)
		{
			return;
		}

		float wantedRotationAngle = target.eulerAngles.y;
		float wantedHeight = target.position.y + 2.4f;

		float currentRotationAngle = transform.eulerAngles.y;
		float currentHeight = transform.position.y;

		// At 60 fps, t is about 0.067, so roughly 7% of the remaining angle or height gap closes
		// each frame.
		currentRotationAngle = Mathf.LerpAngle(currentRotationAngle, wantedRotationAngle, 4f * Time.deltaTime);
		currentHeight = Mathf.Lerp(currentHeight, wantedHeight, 4f * Time.deltaTime);

		Quaternion currentRotation = Quaternion.Euler(0, currentRotationAngle, 0);

		transform.position = target.position;
		transform.position -= currentRotation * Vector3.forward * 5f;
		transform.position = new Vector3(transform.position.x, currentHeight, transform.position.z);
		transform.LookAt(target);
	}

}

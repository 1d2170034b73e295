/*
 * Hides the billboard on the iPhone player at Start; openGPSspeedometer opens whatever URL is
 * stored in link.
 */
using UnityEngine;

public class openBillboardAd : MonoBehaviour
{
	public GameObject billboard;

	public string link;

	private void Start()
	{
		if (Application.platform == RuntimePlatform.IPhonePlayer)
		{
			billboard.SetActive(value: false);
		}
	}

	public void openGPSspeedometer()
	{
		Application.OpenURL(link);
	}
}

/*
 * Activates Google Play Games as the Social platform with debug logging, then signs in the local
 * user with a callback that ignores the result.
 */
using GooglePlayGames;
using UnityEngine;
using UnityEngine.SocialPlatforms;

public class playServicesScript : MonoBehaviour
{
	private void Start()
	{
		PlayGamesPlatform.DebugLogEnabled = true;
		PlayGamesPlatform.Activate();
		Social.localUser.Authenticate((bool success) =>
		{
		});
	}

	public void ProcessAuthentication(bool success)
	{
		if (success)
		{
		}
		else
		{
			Debug.Log("Failed to authenticate");
		}
	}
}

/*
 * Declares a component whose only method, Update, does nothing each frame.
 */
using UnityEngine;

public class SteamLeaderboardsScript : MonoBehaviour
{
	private void Update()
	{
	}
}

/*
 * A component whose Awake and Start methods are empty, so it does nothing.
 */
using UnityEngine;

class SteamStatsAndAchievements : MonoBehaviour
{
	void Awake()
	{
	}
		void Start()
	{
	
	
	}
}

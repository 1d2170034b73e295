/*
 * Holds only inspector references for a leaderboard screen: the container, entry prefab, input
 * fields, the player's row and a name.
 */
using UnityEngine;
using UnityEngine.UI;

public class ESL_LeaderboardUI : MonoBehaviour {
	public GameObject EntriesContainer;
	public GameObject LBEntryPrefab;

	public InputField Fetch_IDField;
	public InputField Upload_IDField;
	public InputField Upload_ScoreField;

	public ESL_LeaderboardEntryUI yourEntryUI;

	public string leaderboardName;
}

/*
 * Fills three UI text fields with one leaderboard row, taken either from an entry object or from
 * separate values, or shows dashes.
 */
using UnityEngine;
using UnityEngine.UI;

public class ESL_LeaderboardEntryUI : MonoBehaviour {
	public Text RankText;
	public Text PlayerNameText;
	public Text ScoreText;

	public void Initialize( EasySteamLeaderboard.ESL_LeaderboardEntry entry )
	{
		// A null entry shows dashes in the row.
		if ( entry == null ) { Reset(); return; }

		PlayerNameText.text = entry.PlayerName;
		RankText.text = entry.GlobalRank.ToString();
		// The score string holds whole seconds and is shown as hh:mm:ss. For example, 3725 gives
		// 1, then 62 % 60 = 2, then 5, which displays as "01:02:05".
		ScoreText.text = string.Format ("{0:00}:{1:00}:{2:00}", int.Parse(entry.Score) / 3600, (int.Parse(entry.Score) / 60) % 60, int.Parse(entry.Score) % 60);
	}

	public void Initialize( string pname, int rank , string score)
	{

		PlayerNameText.text = pname;
		RankText.text = rank.ToString();
		ScoreText.text = string.Format ("{0:00}:{1:00}:{2:00}", int.Parse(score) / 3600, (int.Parse(score) / 60) % 60, int.Parse(score) % 60);
	}

	public void Reset()
	{
		RankText.text = "-";
		PlayerNameText.text = "-";
		ScoreText.text = "-";
	}
}

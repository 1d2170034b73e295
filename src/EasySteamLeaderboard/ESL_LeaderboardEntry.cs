/*
 * One leaderboard row, holding a player name, a score kept as a string and a global rank.
 */
namespace EasySteamLeaderboard
{	
	public class ESL_LeaderboardEntry
	{
		public string PlayerName;
		public string Score;
		public int GlobalRank;

		public ESL_LeaderboardEntry () {}

		public ESL_LeaderboardEntry( string name, string score, int rank ) 
		{
			PlayerName = name;
			Score = score;
			GlobalRank = rank;
		}

		/// <summary>
		/// Copies the three fields; strings are immutable, so the copy shares nothing that can
		/// change.
		/// </summary>
		public ESL_LeaderboardEntry (ESL_LeaderboardEntry entry)
		{
			PlayerName = entry.PlayerName;
			Score = entry.Score;
			GlobalRank = entry.GlobalRank;
		}
	}
}

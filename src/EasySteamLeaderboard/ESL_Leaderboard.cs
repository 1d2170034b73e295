/*
 * Data holder for one fetched leaderboard: its ID, its global and friends rows, the user's own row
 * and a result code.
 */
using System.Collections.Generic;

namespace EasySteamLeaderboard
{	
	public class ESL_Leaderboard
	{
		public string ID;
		public List<ESL_LeaderboardEntry> GlobalEntries;
		public List<ESL_LeaderboardEntry> FriendsEntries;
		public ESL_LeaderboardEntry SteamUserEntry;
		public ESL_ResultCode resultCode;
	}
}

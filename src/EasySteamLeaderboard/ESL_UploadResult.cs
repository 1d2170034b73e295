/*
 * Pairs the row as it stands after an upload with a result code.
 */
namespace EasySteamLeaderboard
{	
	public class ESL_UploadResult
	{
		public ESL_LeaderboardEntry updatedEntry;
		public ESL_ResultCode resultCode;
	}
}

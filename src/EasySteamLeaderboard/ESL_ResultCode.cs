namespace EasySteamLeaderboard
{
	/// <summary>
	/// How a leaderboard fetch or upload ended.
	/// </summary>
	public enum ESL_ResultCode
	{
		Success,
		Failure
	}
}

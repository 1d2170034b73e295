using GooglePlayGames;
using UnityEngine;

/// <summary>
/// Posts the best score to a leaderboard through Google Play Games using the Social API.
/// </summary>
public class leaderboardsScript : MonoBehaviour
{
    public int best;
    public string AndroidId, iosId, leaderboardId=string.Empty;
    // Use this for initialization
    void Start()
    {

    }

    public void reportScore()
    {
        // Always uses the Android id, activates Play Games, then reports best after the
        // authenticate callback without checking its success flag.
        leaderboardId = AndroidId;
        PlayGamesPlatform.Activate();
        Social.localUser.Authenticate((bool success) =>
        {
            Social.ReportScore(best, leaderboardId, (bool logged) =>
            {


            });
        });
    }

    /// <summary>
    /// Reports only on successful authentication and uses whatever leaderboardId currently holds,
    /// which is set by reportScore.
    /// </summary>
    public void ProcessAuthentication(bool success)
    {

        if (success)
        {


            Social.ReportScore(best, leaderboardId, (bool logged) =>
            {


            });

        }
        else
        {

            Debug.Log("Failed to authenticate");
        }


    }
}

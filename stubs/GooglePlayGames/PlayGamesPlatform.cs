// Stand-in for the Google Play Games plug-in (a sign-in and leaderboard service, not rebuilt):
// sign-in answers yes at once, reported scores are kept per board and printed.
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SocialPlatforms;

namespace GooglePlayGames
{
    public class PlayGamesPlatform : ISocialPlatform, ILocalUser
    {
        static readonly PlayGamesPlatform instance = new PlayGamesPlatform();
        readonly SortedDictionary<string, long> scores = new SortedDictionary<string, long>();

        public static bool DebugLogEnabled;

        public static PlayGamesPlatform Activate()
        {
            Social.Active = instance;
            return instance;
        }

        public ILocalUser localUser
        {
            get { return this; }
        }

        public void Authenticate(Action<bool> callback)
        {
            Debug.Log("Play Games: signed in");
            callback(true);
        }

        public void ReportScore(long score, string board, Action<bool> callback)
        {
            // This stub keeps the last score reported for each board, even a lower one, while Play
            // Games keeps each player's best score.
            scores[board] = score;
            Debug.Log("Play Games: score " + score + " reported to " + board);
            callback(true);
        }

        public void ShowLeaderboardUI()
        {
            Debug.Log("Play Games: leaderboards");
            foreach (KeyValuePair<string, long> entry in scores)
            {
                Debug.Log("  " + entry.Key + ": " + entry.Value);
            }
        }
    }
}

// Stand-in for the Swarm leaderboard service: records the set-up and the submitted scores, answers
// the player's rank on a board from them, and logs.
using System.Collections.Generic;
using UnityEngine;

public static class Swarm
{
    public static int applicationId = -1;
    public static int leaderboardsShown;

    public static void init(int appId, string appKey)
    {
        applicationId = appId;
        Debug.Log("Swarm init " + appId);
    }

    public static void showLeaderboards()
    {
        leaderboardsShown++;
        Debug.Log("Swarm leaderboards shown");
    }
}

public static class SwarmLeaderboard
{
    public static List<KeyValuePair<int, float>> submitted = new List<KeyValuePair<int, float>>();

    public static void submitScore(int leaderboardId, float score)
    {
        submitted.Add(new KeyValuePair<int, float>(leaderboardId, score));
        Debug.Log("Swarm score " + score + " to leaderboard " + leaderboardId);
    }

    // The player's place on a board: the scores held here are all this player's, so once the
    // player has one there the best of them leads the board; 0 before.
    public static int getPlayerRank(int leaderboardId)
    {
        foreach (KeyValuePair<int, float> entry in submitted)
        {
            if (entry.Key == leaderboardId)
                return 1;
        }
        return 0;
    }
}

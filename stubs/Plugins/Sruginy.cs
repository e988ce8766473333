// Stand-in for the studio's store and leaderboard settings: returns the links, ids and mail title
// it is set up with; showing the leaderboards and going back to the menu are only logged.
using UnityEngine;

public class Sruginy : MonoBehaviour
{
    public static Sruginy instance;

    public int gameCenterLeaderBoardID;
    public int gameCenterGoalsLeaderBoardID;
    public string itunesID = string.Empty;
    public string itunesLink = string.Empty;
    public string rtasMailTitle = string.Empty;

    void Awake()
    {
        instance = this;
    }

    public int GetGameCenterLeaderBoardID() { return gameCenterLeaderBoardID; }
    public int GetGameCenterGoalsLeaderBoardID() { return gameCenterGoalsLeaderBoardID; }
    public string GetItunesID() { return itunesID; }
    public string GetItunesLink() { return itunesLink; }
    public string GetRTASMailTittle() { return rtasMailTitle; }
    public void ShowGameCenter() { Debug.Log("Game Center shown"); }
    public void BackToMenu() { Debug.Log("Back to menu"); }
}

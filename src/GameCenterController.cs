/*
 * Submits scores to the Swarm leaderboards and loads the player's world rank into HighScores.
 * Awake sets the static instance, and Start wires both buttons to ShowLeaderBoard and initializes
 * Swarm. ReportScore submits the given score, then the stored total to the goals board, then
 * resets the rank to 0, redraws it and assigns the rank from getPlayerRank.
 */
using UnityEngine;

public class GameCenterController : MonoBehaviour {

	public static GameCenterController instance;
	
	/// <summary>
	/// The ID is fetched from Sruginy.instance each time the property is read, not cached.
	/// </summary>
	private int LeaderBoardID { get { return Sruginy.instance.GetGameCenterLeaderBoardID(); } }
	
	public Button ShowGameCenter;
	public Button ShowGameCenter2;

	private int swarmApplicationId = 0;
	private string swarmApplicationKey = "YOUR_SWARM_APP_KEY";
	void Awake() {
		instance=this;
	}
	
	private int retrieveScoresLoaded;
	bool findMyId=false;
	public SpriteText textWorldRank;
	void Start () {

		// Both leaderboard buttons show the leaderboards.
		ShowGameCenter.EOnPressEnd += ShowLeaderBoard;
		ShowGameCenter2.EOnPressEnd += ShowLeaderBoard;
		
		UnityEngine.Debug.Log("INITIALIZING SWARM!");
		Swarm.init(swarmApplicationId, swarmApplicationKey);
		
		
	}
	
	private void ReportScoreFinished() {
		UnityEngine.Debug.Log("Magik: ReportScoreFinished");
		// The rank is zeroed and redrawn before the new rank is fetched. WorlsRankText is not
		// called again after SendRetrieveScores assigns it.
		HighScores.instance.worldRank=0;
		HighScores.instance.WorlsRankText();
		SendRetrieveScores();
	}
	
	void SendRetrieveScores() 
	{
		retrieveScoresLoaded=0;
		findMyId=false;
		HighScores.instance.worldRank=SwarmLeaderboard.getPlayerRank(LeaderBoardID);
	}
	
	public void ReportScore(float score) {
		UnityEngine.Debug.Log("Report Score");
		SwarmLeaderboard.submitScore(LeaderBoardID,score);
		ReportScoreTotalGoal();
		ReportScoreFinished();
	}
	
	public void ShowLeaderBoard(Camera dummyCamera) {
		Sruginy.instance.ShowGameCenter();
		UnityEngine.Debug.Log("Show Leader Board");
		Swarm.showLeaderboards();
	
	}
	
	public void HideLeaderBoard() {
	}
	
	public void ReportScoreTotalGoal() {
		// This submits the PlayerPrefs "ScoreTotal" value, or 0 if it is unset, not the score
		// passed to ReportScore.
		SwarmLeaderboard.submitScore(Sruginy.instance.GetGameCenterGoalsLeaderBoardID(),PlayerPrefs.GetInt("ScoreTotal",0));
	}
	
	
}

/*
 * Keeps a ten-entry high-score table for each game mode and type in PlayerPrefs and drives the
 * high-score screen's mode and type buttons. LoadScore reads a table, or creates and saves an
 * empty one the first time, into the shared scores list. AddScore, ChangeScoreName and the button
 * handlers all reload before they act. The display strings therefore show whichever table was
 * loaded last. After a switch, each button handler broadcasts ShowPanel so the sub-panels match
 * currentMode.
 */
using UnityEngine;
using System;

using System.Collections.Generic;

public class HighScores : MonoBehaviour {

	public static HighScores instance;

	public List <Score> scores;

	public Button NormalScores;
	public Button NormalScores2;
	public Button KidsScores;
	public Button KidsScores2;
	public Button EndlessScores;
	public Button EndlessScores2;
	public Button NextMode;
	public Button PreviousMode;

	public Panel HighScoresPanel;

	public GameMode currentMode;
	public GameType  currentType;

	/// <summary>
	/// A value of 0 is shown as "N/A" by WorlsRankText.
	/// </summary>
	public int worldRank = 22;

	void Start () {
		instance = this;
		scores = new List<Score>();
		currentMode = GameMode.Normal;
		currentType = GameType.Classic;

		LoadScore((int)GameMode.Normal,(int)GameType.Classic);

		NormalScores.EOnPressEnd += new ButtonDelegate(LoadNormal);
		KidsScores.EOnPressEnd += new ButtonDelegate(LoadKids);
		EndlessScores.EOnPressEnd += new ButtonDelegate(LoadEndless);
		NormalScores2.EOnPressEnd += new ButtonDelegate(LoadNormal);
		KidsScores2.EOnPressEnd += new ButtonDelegate(LoadKids);
		EndlessScores2.EOnPressEnd += new ButtonDelegate(LoadEndless);

		NextMode.EOnPressEnd += new ButtonDelegate(LoadNextMode);
		PreviousMode.EOnPressEnd += new ButtonDelegate(LoadPreviousMode);
	}

	public string WorlsRankText(){
		if (HighScores.instance.worldRank == 0) { return "N/A"; }
		return HighScores.instance.worldRank + string.Empty;
	}

		void LoadNextMode (Camera pressedCamera)
		{
			// The type cycles forward Classic → SudenDeath → TimeAttack → Classic.
			// LoadPreviousMode walks the same ring backwards.
			switch (currentType){
				case GameType.Classic:
					currentType = GameType.SudenDeath;
					break;
				case GameType.SudenDeath:
					currentType = GameType.TimeAttack;
					break;
				case GameType.TimeAttack:
					currentType = GameType.Classic;
					break;
			}
		
			LoadScore((int)currentMode,(int)currentType);	
			// DontRequireReceiver stops the broadcast from logging an error when no child has a
			// ShowPanel method.
			HighScoresPanel.gameObject.BroadcastMessage("ShowPanel", SendMessageOptions.DontRequireReceiver);
		}
		void LoadPreviousMode(Camera pressedCamera)
		{
			switch (currentType){
				case GameType.Classic:
					currentType = GameType.TimeAttack;
					break;
				case GameType.SudenDeath:
					currentType = GameType.Classic;
					break;
				case GameType.TimeAttack:
					currentType = GameType.SudenDeath;
					break;
			}
		
			LoadScore((int)currentMode,(int)currentType);	
			HighScoresPanel.gameObject.BroadcastMessage("ShowPanel", SendMessageOptions.DontRequireReceiver);


		}

		void LoadNormal (Camera pressedCamera)
		{
			currentMode = GameMode.Normal;
			LoadScore((int)currentMode,(int)currentType);	
			HighScoresPanel.gameObject.BroadcastMessage("ShowPanel", SendMessageOptions.DontRequireReceiver);
		}
		void LoadKids(Camera pressedCamera)
		{
			currentMode = GameMode.Kids;
			LoadScore((int)currentMode,(int)currentType);	
			HighScoresPanel.gameObject.BroadcastMessage("ShowPanel", SendMessageOptions.DontRequireReceiver);
		}
		void LoadEndless(Camera pressedCamera)
		{
			currentMode = GameMode.Endless;
			LoadScore((int)currentMode,(int)currentType);
			HighScoresPanel.gameObject.BroadcastMessage("ShowPanel", SendMessageOptions.DontRequireReceiver);
		}

	/// <summary>
	/// Keys are built by string concatenation. Mode 0, type 1, entry 5 gives "Score015" and
	/// "Name015", and the existence flag is "haveScores01".
	/// </summary>
	private void LoadScore(int mode, int type){
		if (PlayerPrefs.HasKey("haveScores" + mode + type)){
			ReadScore(mode,type);
		} else {
			CreateEmptyScore(mode,type);
		}
	}

	private void ReadScore(int mode, int type){
		scores.Clear();
		for (int i=0; i<10; i++){
			// Keys that were never written read back as 0 and an empty string.
			scores.Add(new Score(PlayerPrefs.GetFloat("Score" + mode + type + i), PlayerPrefs.GetString("Name" + mode + type + i)));
		}
	}

	private void SaveScore(int mode, int type){
		Debug.Log("saveing as Mode" + mode + " Type" + type);
		for (int i=0; i<10; i++){
			PlayerPrefs.SetFloat("Score" + mode + type + i, scores[i].Points);
			PlayerPrefs.SetString("Name" + mode + type + i, scores[i].Name);
		}
	}

	public bool AddScore(Score score, GameMode mode, GameType type){
		Debug.Log("Add score: " + score + " " + mode);


		// Reloads the target table, so scores switches to this mode and type whatever was
		// displayed before.
		LoadScore((int)mode,(int)type);
		
		bool added = false;
		List<Score> NewList = new List<Score>();
		for (int i=0; i<10; i++){
			// The comparison is strict, so a tie does not displace an existing entry. With stored
			// points 50, 30, … a new 40 goes in at index 1, and 30 and everything after it move
			// down.
			if (score.Points > scores[i].Points && !added){ 
				added=true; 
				NewList.Add(score);
			}
			NewList.Add(scores[i]);
		}
		Debug.Log("Score Added");
		// NewList has 11 entries when the score was inserted. SaveScore writes only the first ten,
		// so the old tenth entry is dropped from storage but stays in memory. The score is
		// reported to Game Center even when it did not make the table.
		scores = NewList;
		SaveScore((int)mode,(int)type);

		// global scores
		GameCenterController.instance.ReportScore(score.Points);
		return added;
	}

	public void ChangeScoreName(Score scoreToChange, Score scoreAfterChange, GameMode mode, GameType type){
		Debug.Log("Changing score name: " + scoreToChange + " To: " + scoreAfterChange + " " + mode);
		LoadScore((int)mode,(int)type);

		// Every entry whose name and points both match is overwritten in place. The order is not
		// re-sorted, even if the points changed.
		foreach (Score s in scores){
			if (s.Name == scoreToChange.Name && s.Points == scoreToChange.Points){
			s.Name=scoreAfterChange.Name; 
			s.Points=scoreAfterChange.Points;
			}
		}
		SaveScore((int)mode,(int)type);
	}

	public string GetMyBestHighScore(string name){
		// Loads the table for ModeController's current mode and type and returns its top entry's
		// points, which is the table's highest score.
		LoadScore((int)ModeController.instance.gameMode,(int)ModeController.instance.gameType);

		if (scores[0]!=null){
			return scores[0].Points.ToString();
		} else {
			return "0";
		}
	}

	private void CreateEmptyScore(int mode, int type){
		// Writing the flag first makes later LoadScore calls read this table instead of recreating
		// it.
		PlayerPrefs.SetFloat("haveScores" + mode + type, 1);
		scores.Clear();
		for (int i=0; i<10; i++){
			scores.Add(new Score(0, string.Empty));
		}
		SaveScore(mode, type);
	}

	/// <summary>
	/// Produces ten numbered lines from the loaded table, for example "1. Name\n2. \n…". Empty
	/// slots show only their number.
	/// </summary>
	public string GetNamesString(){
		string namesSpace = string.Empty;
		for (int i=0; i<10;i++){
			namesSpace += (i+1) + ". " + scores[i].Name + "\n";
		}
		return namesSpace;
	}

	public string GetPointsString(){
		string pointsSpace = string.Empty;
		for (int i=0; i<10;i++){
			pointsSpace += scores[i].Points + "\n";
		}
		return pointsSpace;
	}

	void Update () {
	
	}

}

/// <summary>
/// Mutable, so ChangeScoreName can edit entries held in the scores list directly.
/// </summary>
public class Score {
	public float Points;
	public string Name; 

	public Score (float Points, string Name){
		this.Points = Points;
		this.Name = Name;
	}
}

using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// The in-game display: points, level and the life balls.
/// </summary>
public class UI : MonoBehaviour {

	public static UI instance;

	public SpriteText PointsText;
	public SpriteText StageText;
	public SpriteText BonusText;
	public List<Live> Lives;

	public int PointsValue = 0;
	public int LivesValue = 0;

	private bool tutorial = false;
	private int removeBallPointer = -1;
	private List<Vector3> livesPositions = new List<Vector3>();

	void Awake () {
		instance = this;
		foreach (Live live in Lives)
			livesPositions.Add(live.transform.localPosition);
	}

	public void AddPoints (int points) {
		PointsValue += points;
		PointsText.Text = PointsValue.ToString();
	}

	/// <summary>
	/// Zeroes the points and shows the first tutorial panel for a tutorial, the game panel otherwise.
	/// </summary>
	public void RestartUI (StageType stageType) {
		PointsValue = 0;
		AddPoints(0);
		SetStage(0);
		if (stageType == StageType.Tutorial)
			GameController.instance.TutorialPanel1.Show();
		else
			GameController.instance.UIPanel.Show();
	}

	/// <summary>
	/// Kids mode has 7 balls, the others 5; in a tutorial no ball is counted.
	/// </summary>
	public void RestartLives (bool tutorial) {
		this.tutorial = tutorial;
		LivesValue = 0;
		if (!tutorial)
			LivesValue = ModeController.instance.gameMode == GameMode.Kids ? 7 : 5;
		for (int i = 0; i < Lives.Count; i++) {
			Lives[i].rigidbody.useGravity = false;
			Lives[i].rigidbody.velocity = Vector3.zero;
			Lives[i].transform.localPosition = livesPositions[i];
			Lives[i].gameObject.SetActiveRecursively(i < LivesValue);
		}
		SetRemoveBallPointer();
	}

	public void SetRemoveBallPointer () {
		removeBallPointer = LivesValue - 1;
	}

	/// <summary>
	/// Drops the next ball. With no balls left, Fun and Baby mode start one more round; otherwise
	/// the game ends and this returns true.
	/// </summary>
	public bool LoseLive () {
		if (tutorial)
			return false;
		if (removeBallPointer >= 0)
			Lives[removeBallPointer].LoseAnimation();
		LivesValue--;
		SetRemoveBallPointer();
		if (LivesValue > 0)
			return false;
		if ((ModeController.instance.gameMode == GameMode.Endless || ModeController.instance.IsBabyMode) && ModeController.instance.FunnModeRestarts > 0) {
			ModeController.instance.FunnModeRestarts--;
			RestartLives(false);
			return false;
		}
		GameController.instance.UpdateScores();
		return true;
	}

	public void HideLives () {
		foreach (Live live in Lives)
			live.gameObject.SetActiveRecursively(false);
	}

	public void SetStage (int stage) {
		StageText.Text = Localization.instance.GetString(Text.Level) + " " + (stage / 5 + 1);
	}

	/// <summary>
	/// Each ball left is worth 500 points at the end of a game.
	/// </summary>
	public void ShowBonusPoints () {
		BonusText.Text = "+" + (LivesValue * 500);
	}
}

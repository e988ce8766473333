using UnityEngine;

/// <summary>
/// The clock of Time Attack and Target mode: 60 seconds, 120 in Kids mode, and 60 twice in Fun
/// mode. At zero it ends the game as losing the last ball does.
/// </summary>
public class TimerController : MonoBehaviour {

	public static TimerController instance;

	public SpriteText TimerText;
	public float secondsLeft;

	private Timer clock = new Timer();
	private float roundTime;
	private float usedTime;
	private bool running = false;
	private bool paused = false;

	void Awake () {
		instance = this;
	}

	public void Restart () {
		roundTime = ModeController.instance.gameMode == GameMode.Kids ? 120 : 60;
		usedTime = 0;
		running = false;
		paused = false;
		clock.RestartTimer();
		secondsLeft = roundTime;
		ShowSeconds();
	}

	public void StartTimer () {
		TimerText.gameObject.active = true;
		clock.RestartTimer();
		running = true;
		paused = false;
	}

	public void Stop () {
		running = false;
	}

	public void Pause () {
		if (running && !paused) {
			usedTime += clock.GetTimer();
			paused = true;
		}
	}

	public void Unpause () {
		if (paused) {
			clock.RestartTimer();
			paused = false;
		}
	}

	public void Hide () {
		TimerText.gameObject.active = false;
	}

	public void AddSeconds (float seconds) {
		roundTime += seconds;
	}

	void ShowSeconds () {
		TimerText.Text = ((int)secondsLeft).ToString();
	}

	void Update () {
		if (!running || paused)
			return;
		secondsLeft = roundTime - usedTime - clock.GetTimer();
		ShowSeconds();
		if (secondsLeft > 0)
			return;
		if ((ModeController.instance.gameMode == GameMode.Endless || ModeController.instance.IsBabyMode) && ModeController.instance.FunnModeRestarts > 0) {
			ModeController.instance.FunnModeRestarts--;
			Restart();
			StartTimer();
		} else {
			Stop();
			secondsLeft = 0;
			ShowSeconds();
			GameController.instance.UpdateScores();
		}
	}

	void LateUpdate () {
		// A panel's show switches the clock text back on; it shows only in the timed types.
		if (ModeController.instance.gameType != GameType.TimeAttack && ModeController.instance.gameType != GameType.SudenDeath)
			Hide();
	}
}

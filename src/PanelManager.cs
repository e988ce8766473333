using UnityEngine;

/// <summary>
/// Keeps the panel on screen and the one shown before it.
/// </summary>
public class PanelManager : MonoBehaviour {

	public static PanelManager instance;

	public Panel currentPanel;
	public Panel previousPanel;

	void Awake () {
		instance = this;
	}

	/// <summary>
	/// Hides the current panel, unless it is the one being shown, and remembers it as the previous one.
	/// </summary>
	public void ShowNewPanel (Panel newPanel) {
		if (currentPanel != null && currentPanel != newPanel) {
			currentPanel.Hide();
			previousPanel = currentPanel;
		}
		currentPanel = newPanel;
	}

	public void ShowPreviousPanel () {
		if (previousPanel != null)
			previousPanel.Show();
	}

	public void HideCurrent () {
		if (currentPanel != null) {
			currentPanel.Hide();
			currentPanel = null;
		}
	}
}

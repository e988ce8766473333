/*
 * Shows the one high-score sub-panel that matches HighScores.instance.currentMode, with Endless
 * mapped to FunPanel. HighScores reaches it through its ShowPanel broadcast. It also hides the
 * AdMob banner.
 */
using UnityEngine;

public class HighScoresSubPanels : MonoBehaviour {


	public GameObject NormalPanel;
	public GameObject FunPanel;
	public GameObject KidsPanel;


	public void ShowPanel(){
		// All three panels are switched off first, so a mode with no case leaves every panel
		// hidden.
		NormalPanel.SetActiveRecursively(false);
		FunPanel.SetActiveRecursively(false);
		KidsPanel.SetActiveRecursively(false);
		Debug.Log("ok!!!!!!!!!!!!!!!!!!!!!!!!!!!!!");
		switch (HighScores.instance.currentMode){
			case GameMode.Normal:
					NormalPanel.SetActiveRecursively(true);
					FunPanel.SetActiveRecursively(false);
					KidsPanel.SetActiveRecursively(false);
				break;
			case GameMode.Kids:
					KidsPanel.SetActiveRecursively(true);
					NormalPanel.SetActiveRecursively(false);
					FunPanel.SetActiveRecursively(false);
				break;
			case GameMode.Endless:
					FunPanel.SetActiveRecursively(true);
					NormalPanel.SetActiveRecursively(false);
					KidsPanel.SetActiveRecursively(false);
				break;
		}
					// Runs for every mode, so the banner is always hidden while a score panel is
					// shown.
					PluginManagerScript.Instance.ShowAdmob(false);

	}

	// Use this for initialization
	void Start () {
	
	}
	

}

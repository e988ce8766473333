/*
 * Fills on-screen text labels for each menu screen with strings from the shared Localization
 * instance, one method per screen. Other code reaches this component through the static instance
 * and calls the method for the screen being shown. The game-over method also mixes in the current
 * score, the player's name and that player's best high score.
 */
using UnityEngine;

public class LocalizationsController : MonoBehaviour {
	/// <summary>
	/// Assigned in Start, so code that reads it before this component's Start has run sees null.
	/// </summary>
	public static LocalizationsController instance;
	
	// highScores
	public SpriteText HighScores1;
	public SpriteText HighScores2;
	public SpriteText HighScores3;
	
	//MainMenu
	public SpriteText MainMenu1;
	public SpriteText MainMenu2;
	public SpriteText MainMenu3;
	
	//NewGame
	public SpriteText NewGame1;
	public SpriteText NewGame2;
	public SpriteText NewGame3;
	public SpriteText NewGame4;
	public SpriteText NewGame5;
	public SpriteText NewGame6;
	public SpriteText NewGame7;
	
	//Options
	public SpriteText Options1;
	public SpriteText Options2;
	public SpriteText Options3;
	public SpriteText Options4;
	public SpriteText Options5;
	public SpriteText Options6;
	
	//Tutorial1
	public SpriteText Tutorial11;
	public SpriteText Tutorial12;
	public SpriteText Tutorial13;
	
	//Tutorial2
	public SpriteText Tutorial21;
	public SpriteText Tutorial22;
	public SpriteText Tutorial23;
	
	//Tutorial3
	public SpriteText Tutorial31;
	public SpriteText Tutorial32;
	public SpriteText Tutorial33;
	
	//GameOver
	public SpriteText GameOver1;
	public SpriteText GameOver2;
	public SpriteText GameOver3;
	public SpriteText GameOver4;
	public SpriteText GameOver5;
	public SpriteText GameOver6;	
	public SpriteText GameOver7;
	public SpriteText GameOver8;	
	public SpriteText GameOver9;
	
	
	/// <summary>
	/// Holds the player's typed name; its text is read as it stands and is not localized.
	/// </summary>
	public SpriteText PlayerName;
	
	void Start (){
		instance = this;
	}
	
	/// <summary>
	/// The third label takes the "more free games" string, not a third heading.
	/// </summary>
	public void HighScoresUpdates(){
		HighScores1.Text = Localization.instance.GetString(Text.HighScores);
		HighScores2.Text = Localization.instance.GetString(Text.Menu);
		HighScores3.Text = Localization.instance.GetString(Text.MoreFreeGames);
		}
		
	/// <summary>
	/// MainMenu3 is not written here and keeps whatever text it already has.
	/// </summary>
	public void MainMenuUpdates(){
		MainMenu1.Text = Localization.instance.GetString(Text.MoreGames);
		MainMenu2.Text = Localization.instance.GetString(Text.Play);
		}
		
	/// <summary>
	/// Both NewGame6 and NewGame7 get the same "tap to change" string, one for each selectable
	/// side.
	/// </summary>
	public void NewGameUpdates(){
		NewGame1.Text = Localization.instance.GetString(Text.NewGame);
		NewGame2.Text = Localization.instance.GetString(Text.Menu);
		NewGame3.Text = Localization.instance.GetString(Text.Play);
		NewGame4.Text = Localization.instance.GetString(Text.Player);
		NewGame5.Text = Localization.instance.GetString(Text.Computer);
		NewGame6.Text = Localization.instance.GetString(Text.TapToChange);
		NewGame7.Text = Localization.instance.GetString(Text.TapToChange);
		}
		
		/// <summary>
		/// Only Options1 and Options3 to Options5 are written; Options2 and Options6 keep their
		/// current text.
		/// </summary>
		public void SettingUpdates(){
		Options1.Text = Localization.instance.GetString(Text.Options);
		Options3.Text = Localization.instance.GetString(Text.Sounds);
		Options4.Text = Localization.instance.GetString(Text.Music);
		Options5.Text = Localization.instance.GetString(Text.Language);
		
		}
		
		/// <summary>
		/// The three tutorial methods share one pattern: page text, then the Menu and Skip button
		/// labels.
		/// </summary>
		public void Tutorial1Updates(){
		Tutorial11.Text = Localization.instance.GetString(Text.Tutorial1);
		Tutorial12.Text = Localization.instance.GetString(Text.Menu);
		Tutorial13.Text = Localization.instance.GetString(Text.Skip);
		}
		
			public void Tutorial2Updates(){
		Tutorial21.Text = Localization.instance.GetString(Text.Tutorial2);
		Tutorial22.Text = Localization.instance.GetString(Text.Menu);
		Tutorial23.Text = Localization.instance.GetString(Text.Skip);
		}
		
			public void Tutorial3Updates(){
		Tutorial31.Text = Localization.instance.GetString(Text.Tutorial3);
		Tutorial32.Text = Localization.instance.GetString(Text.Menu);
		Tutorial33.Text = Localization.instance.GetString(Text.Skip);
		}
		
		/// <summary>
		/// Mixes localized captions with live data: GameOver2 shows UI's current points, GameOver7
		/// copies the name from PlayerName, and GameOver9 shows the best high score that HighScores
		/// returns for that same name.
		/// </summary>
		public void GameOverUpdate()
		{
			GameOver1.Text = Localization.instance.GetString(Text.GameOver);
			GameOver2.Text = UI.instance.PointsValue.ToString();
			GameOver3.Text = Localization.instance.GetString(Text.YourScore);
			GameOver4.Text = Localization.instance.GetString(Text.Menu);
			GameOver5.Text = Localization.instance.GetString(Text.MoreFreeGames);
			GameOver6.Text = Localization.instance.GetString(Text.YourName);
			GameOver7.Text = PlayerName.Text;
			GameOver8.Text = Localization.instance.GetString(Text.YourHighScore);
			GameOver9.Text =  HighScores.instance.GetMyBestHighScore(PlayerName.Text);
			
		}
		
		// Update is called once per frame
		void Update () {
		}
		
}

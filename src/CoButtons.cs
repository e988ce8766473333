using UnityEngine;
using System.Collections.Generic;

public class CoButtons : MonoBehaviour {
	

	public List<TextSetup>myCoButtons = new List<TextSetup>();

	public float nextButtonXPosition;	

	public int raported = 0;

	/// <summary>
	/// Each button calls this once; the layout runs only when every button in myCoButtons has
	/// reported, then the counter restarts at 0.
	/// </summary>
	public void Raport () 
	{
		raported ++;
		if ( raported == myCoButtons.Count )
		{
			raported = 0;
			int wichFurther = 0;
			float distance =  0.0f;
			for ( int i = 0; i < myCoButtons.Count; i ++ )
			{
				// Picks the button that sits furthest right of its slot, measured relative to the
				// first button's slot; the others are then spaced nextButtonXPosition apart around it.
				// Example: spacing 2, x values 0, 3, 4 give button 1 as anchor, so the row becomes
				// 1, 3, 5.
				if ( ( myCoButtons[i].transform.parent.parent.position.x - (i * nextButtonXPosition) - myCoButtons[0].transform.parent.parent.position.x) > distance )
				{
					distance = myCoButtons[i].transform.parent.parent.position.x - (i * nextButtonXPosition) - myCoButtons[0].transform.parent.parent.position.x;
					wichFurther = i;	
				}
			}
			
			for ( int i = 0; i < myCoButtons.Count; i ++ )
			{
				myCoButtons[i].transform.parent.parent.position = new Vector3( myCoButtons[wichFurther].transform.parent.parent.position.x + (nextButtonXPosition * (i-wichFurther)), myCoButtons[i].transform.parent.parent.position.y,myCoButtons[i].transform.parent.parent.position.z );
			}
			foreach( TextSetup button in myCoButtons )
				button.MoveTextToLeft();  
			
			HideTutorialButton ();
		}
	}	

	public void HideTutorialButton ()
	{
		// Index 3 is assumed to be the tutorial button of the Pause row; the list needs at least
		// four entries here.
		if ( this.gameObject.name == "Pause" && ModeController.instance.gameType == GameType.Practice )
			myCoButtons[3].transform.parent.parent.gameObject.SetActiveRecursively( false );
	}
	
	void Start () 
	{
	
	}

	void Update () 
	{
	
	}
}

/*
 * Runs the rate-this-app popup as a small state machine: ShowRateThisApp slides in the first
 * board, and touch-up handlers move between the question, thank-you and problem boards only from
 * the matching state. The rate and report exits set a PlayerPrefs flag; those and the close button
 * invoke closeRateAppEvent, with false only after the problem email.
 */
using UnityEngine;
using System.Collections.Generic;

public class RateThisApp : MonoBehaviour
{
	public CloseRateThisApp closeRateAppEvent;
	
	public enum RateThisAppState
	{
		DoYouLikeThisApp,
		ThankYou,
		ThereIsAProblem,
		None
	}
	
	static RateThisApp instance;
	
	private RateThisAppState actualState;
	
	public BoardsSlider doYouLikeBoard;
	public BoardsSlider independentDeveloperBoard;
	public BoardsSlider thankYouBoard;
		
	/// <summary>
	/// BoardsSlider reads these two positions in its Start, keeping each board's own z.
	/// </summary>
	public  Vector3	invisibleLocalPosition;
	public  Vector3	visibleLocalPosition;
	
	public ButtonObserver iLikeThisApp;
	public ButtonObserver thereIsAProblem;
	public ButtonObserver closeRateThisApp;
	
	public ButtonObserver iUnderstand;
	public ButtonObserver independentDevBack;
	
	public ButtonObserver thankYouBack;
	public ButtonObserver rateApp;
	
	List<ButtonObserver> buttons = new List<ButtonObserver>();
	
	/// <summary>
	/// Sent as the email body, followed by ApplicationData's emailData block.
	/// </summary>
	string emailBody = "Description of the problem:\n\n\n Please write your comments here.\n";
	
	public static RateThisApp Instance
	{
		get
		{
			if (instance == null)
			{
				instance = (RateThisApp) FindObjectOfType(typeof(RateThisApp));
				
				if (instance == null)
				{
					Debug.LogError("[RateThisApp] not found.");
	                return null;
				}
			}
			return instance;
		}
	}
	
	string emailSubject
	{
		get
		{
			// Wraps the title from Sruginy.instance in quotes, so a title X gives Report about
			// "X".
			return "Report about \"" + Sruginy.instance.GetRTASMailTittle() + "\"";
		}
	}
	
	/// <summary>
	/// All seven buttons must be assigned, or adding handlers to a missing one throws.
	/// </summary>
	void Start () 
	{
		actualState = RateThisAppState.None;
	
		buttons.Add(iLikeThisApp);
		buttons.Add(thereIsAProblem);
		buttons.Add(closeRateThisApp);
		buttons.Add(iUnderstand);
		buttons.Add(independentDevBack);
		buttons.Add(thankYouBack);
		buttons.Add(rateApp);
		
		foreach(ButtonObserver observer in buttons)
		{
			// The generic handlers are added first, so each button's visual feedback runs before
			// its action handler on touch-up.
			observer.TouchDown += HandleTouchDown;
			observer.TouchUp += HandleTouchUp;
		}
		
		
		iLikeThisApp.TouchUp += HandleILikeThisAppTouchUp;
		thereIsAProblem.TouchUp += HandleThereIsAProblemTouchUp;
		independentDevBack.TouchUp += HandleIndependentDevBackTouchUp;
		closeRateThisApp.TouchUp += HandleCloseRateThisAppTouchUp;
		
		iUnderstand.TouchUp += HandleIUnderstandTouchUp;
		thankYouBack.TouchUp += HandleThankYouBackTouchUp;
		rateApp.TouchUp += HandleRateAppTouchUp;
	}

	private void HandleILikeThisAppTouchUp (TouchInfo source)
	{
		// Each handler checks the state first, so taps on a board that is not current do nothing.
		if(actualState == RateThisAppState.DoYouLikeThisApp)
		{
			actualState = RateThisAppState.ThankYou;
			
			thankYouBoard.SlideIn();
		}
		
	}

	private void HandleRateAppTouchUp (TouchInfo source)
	{
		if(actualState == RateThisAppState.ThankYou)
		{
			actualState = RateThisAppState.None;
			
			// Stores 1 under this key on both the rate and the report exits, but not on a plain
			// close.
			PlayerPrefs.SetInt("PERMANENTLY_DISABLE_RATE_APP_POP_UP", 1);
			
			Application.OpenURL(ApplicationData.Instance.appStoreLink);
			
			doYouLikeBoard.SlideOut();
			thankYouBoard.SlideOut();
			
			if(closeRateAppEvent != null)
				closeRateAppEvent.Invoke(true);
		}
		
	}

	private void HandleThankYouBackTouchUp (TouchInfo source)
	{
		if(actualState == RateThisAppState.ThankYou)
		{
			actualState = RateThisAppState.DoYouLikeThisApp;
			
			thankYouBoard.SlideOut();
		}
		
	}

	private void HandleIUnderstandTouchUp (TouchInfo source)
	{
		if(actualState == RateThisAppState.ThereIsAProblem)
		{
			actualState = RateThisAppState.None;
			
			PlayerPrefs.SetInt("PERMANENTLY_DISABLE_RATE_APP_POP_UP", 1);
			
			// Opens an email composer for the problem report with ApplicationData's device details
			// after the body text; ApplicationData.Instance must exist or this throws.
			EtceteraAndroid.showEmailComposer("support@gamestudio.example", emailSubject, emailBody + "\n" + ApplicationData.Instance.emailData, false);
			
			doYouLikeBoard.SlideOut();
			independentDeveloperBoard.SlideOut();
			
			if(closeRateAppEvent != null)
				closeRateAppEvent.Invoke(false);
		}
		
	}

	private void HandleCloseRateThisAppTouchUp (TouchInfo source)
	{
		if(actualState == RateThisAppState.DoYouLikeThisApp)
		{
			actualState = RateThisAppState.None;
			
			doYouLikeBoard.SlideOut();
		
			
			if(closeRateAppEvent != null)
				closeRateAppEvent.Invoke(true);
		}
		
	}

	private void HandleIndependentDevBackTouchUp (TouchInfo source)
	{
		if(actualState == RateThisAppState.ThereIsAProblem)
		{
			actualState = RateThisAppState.DoYouLikeThisApp;
			
			independentDeveloperBoard.SlideOut();
		}
		
	}

	private void HandleThereIsAProblemTouchUp (TouchInfo source)
	{
		if(actualState == RateThisAppState.DoYouLikeThisApp)
		{
			actualState = RateThisAppState.ThereIsAProblem;
			
			independentDeveloperBoard.SlideIn();
		}
	}

	private void HandleTouchDown(TouchInfo source) 
	{
        // Every observed button's collider must also carry a GuiButton, which plays the press
        // animation.
        source.touchCollider.GetComponent<GuiButton>().TouchDown();
    }
	
    private void HandleTouchUp(TouchInfo source) 
	{
        source.touchCollider.GetComponent<GuiButton>().TouchUp();
    }
	
	
	public void ShowRateThisApp()
	{
		// Asks GraphicsSelector to load graphics for its current actType before the first board
		// slides in.
		GraphicsSelector.instance.LoadGraphicsForResolution( GraphicsSelector.actType );
		actualState = RateThisAppState.DoYouLikeThisApp;
		doYouLikeBoard.SlideIn();
	}
	
}

using UnityEngine;

/// <summary>
/// Handlers receive the camera whose input reached this button.
/// </summary>
public delegate void ButtonDelegate (Camera PressedCamera);
public delegate void ButtonDestroyDelegate ();

public class Button : MonoBehaviour {
	
	//Animation
	public bool animate = false;
	
	//Render
	public Renderer OffRenderer;
	public Renderer OnRenderer;
	
	//Panel
	public Panel PanelToShow;
	public bool PreviousPanel = false;	//if true toggle last active panel and disable current one
	
	
	private bool previousPressed = false; //for starting event
	private bool previousOver = false; //for starting event
	
	public event ButtonDelegate EOnPress;
	public event ButtonDelegate EOnPressStart;
	public event ButtonDelegate EOnPressEnd;
	
	public event ButtonDelegate EOnOver;
	public event ButtonDelegate EOnOverStart;
	public event ButtonDelegate EOnOverEnd;
	
	public event ButtonDestroyDelegate EOnButtonDestroy;
	
	
	private bool pressed = false;
	private bool over = false;
	
	private bool aniamteUp = false;
	
	private float ExecuteDelay = .1f;
	
	private Camera MyPressedCamera; //camera that casted by InputEvent on this object
	
	private float LastPressedTime = 0;
	private bool onTouchDown = false;
	
	private bool stateON=false;
	
	private int id;
	
	private float previousUpdateFixedTime = 0;
	
	// Use this for initialization
	void Start () {
		// This button's own handlers. OnDestroy removes them, so its warnings only report outside
		// subscribers.
		EOnPressStart += new ButtonDelegate (Button_EOnPressStart);
		EOnPressEnd += new ButtonDelegate (Button_EOnPressEnd);
		// Update always scales OffRenderer, so it falls back to this object's renderer.
		if(OffRenderer == null)
			OffRenderer = renderer;
		
		if(animate){
			OffState();
		}
	}
	
	
	void Button_EOnPressEnd (Camera PressedCamera)
	{
		if(PreviousPanel)
			PanelManager.instance.ShowPreviousPanel();
		else
		if(PanelToShow != null)
			PanelToShow.Show();
		
		ButtonManager.instace.BlockInputEnd();
	}

	void Button_EOnPressStart (Camera PressedCamera)
	{
		// Input stays blocked from press start until the press-end handler runs.
		ButtonManager.instace.BlockInput();
		
		OnState();
	}
	
	public void ButtonPressedStart(Camera PressedCamera)
	{
		// A press only counts if it starts here after the last ButtonOver call, because ButtonOver
		// clears onTouchDown.
		onTouchDown=true;
	}
	
	public void ButtonPressed(Camera PressedCamera)
	{
		if(onTouchDown){
		//Invoke Start pressing event if button was not pressed after previous Update() call
		MyPressedCamera=PressedCamera;
		// Fires once per press, because it is skipped while the previous Update still saw the
		// button pressed.
		if(!previousPressed&&EOnPressStart!=null)
			EOnPressStart(MyPressedCamera);
		
		//indicating button was pressed in current Update() call
		pressed = true;
		}
	}
	
	public void ButtonOver(Camera PressedCamera)
	{
		//Invoke Start over event if button was not in collision after previous Update() call
		MyPressedCamera=PressedCamera;
		if(!previousOver&&EOnOverStart!=null)
			EOnOverStart(MyPressedCamera);
		
		//indicating button is in collision with cursor in current Update() call
		over = true;
		onTouchDown = false;
	}
	
	public void OnDestroy()
	{
		// Removal works with a new delegate instance because delegates compare equal by target and
		// method.
		EOnPressStart -= new ButtonDelegate(Button_EOnPressStart);
		EOnPressEnd -= new ButtonDelegate(Button_EOnPressEnd);
		
		// Raised before the checks below, so listeners can unsubscribe in response.
		if(EOnButtonDestroy!=null)
			EOnButtonDestroy();
		
		//Forced checking for event deregistration
		if(EOnPress != null)
			Debug.LogWarning("Not all handlers unregistered in event OnPress in button: "+ gameObject.name);
		if(EOnPressStart != null)
			Debug.LogWarning("Not all handlers unregistered in event OnPressStart in button: "+ gameObject.name);
		if(EOnPressEnd != null)
			Debug.LogWarning("Not all handlers unregistered in event OnPressEnd in button: "+ gameObject.name);
		if(EOnOver != null)
			Debug.LogWarning("Not all handlers unregistered in event OnOver in button: "+ gameObject.name);
		if(EOnOverStart != null)
			Debug.LogWarning("Not all handlers unregistered in event OnOverStart in button: "+ gameObject.name);
		if(EOnOverEnd != null)
			Debug.LogWarning("Not all handlers unregistered in event OnOverEnd in button: "+ gameObject.name);
		if(EOnButtonDestroy != null)
			Debug.LogWarning("Not all handlers unregistered in event OnButtonDestroy in button: "+ gameObject.name);
	}
	

	
	
	private void OnState(){
		aniamteUp=false;
		stateON=true;
	
	}
	
	private void OffState(){
		stateON=false;
		
		OffRenderer.transform.localScale=new Vector3(1f,1f,1f);	
	
	}
	// Update is called once per frame
	void Update () {
		// Press animation: the button shrinks toward 0.5 until it is below 0.75, then grows toward
		// 1.2. Once it is past 1 it snaps back to 1 and the press ends.
		if(stateON){
			if(OffRenderer.transform.localScale.x < 0.75f)
				aniamteUp=true;
			if(aniamteUp){
				// The step uses real time, so it still runs when timeScale is 0. A 0.05 s frame
				// gives t=0.2, which moves 20% of the remaining distance. Lerp clamps t to 1.
				OffRenderer.transform.localScale=Vector3.Lerp(OffRenderer.transform.localScale,new Vector3(1.2f,1.2f,1f),(Time.realtimeSinceStartup-previousUpdateFixedTime)*4);	
			}else{
				OffRenderer.transform.localScale=Vector3.Lerp(OffRenderer.transform.localScale,new Vector3(.5f,.5f,1f),(Time.realtimeSinceStartup-previousUpdateFixedTime)*4);
			}
			if(OffRenderer.transform.localScale.x>1){
				OffRenderer.transform.localScale=new Vector3(1f,1f,1f);	
				LastPressedTime = 0;
				ButtonManager.instace.BlockInputEnd();
				stateON=false;
				if(animate)
					OffState();
				if(EOnPressEnd!=null)
					EOnPressEnd(MyPressedCamera);
					
			}
		}
		//"over" events
		//if button is in collision in current Update() call
		if(over)
		{
			//if OnOver event exists, invoking
			if(EOnOver!=null)
				EOnOver(MyPressedCamera);
		}else //in other case
		{
			//if button was in collision after previous Update() call, invoking EOnOverEnd event
			if(previousOver&&EOnOverEnd!=null)
				EOnOverEnd(MyPressedCamera);
		}
		
		//"pressed" events
		//if button is pressed in current Update() call
		if(pressed)
		{
			//if OnPress event exists, invoking
			if(EOnPress!=null)
				EOnPress(MyPressedCamera);
			
		}
		
		// Input calls must set over and pressed every frame. Clearing them here lets the next
		// Update detect start and end transitions.
		previousOver = over;
		previousPressed = pressed;
		over = false;
		pressed = false;
		
		previousUpdateFixedTime = Time.realtimeSinceStartup;
	}
}

/*
 * Switches the playfield between game modes and game types, and drives the practice set-up
 * buttons. Setting gameMode rescales the goal, its colliders and target points, moves the extra
 * guards, then rebuilds the stages; setting gameType shows or hides the practice buttons. In
 * practice, button presses step through camera positions and defender layouts, building a new
 * practice Stage and loading it into KickBall each time. Start must run before any mode change so
 * the stored guard positions exist.
 */
using UnityEngine;
using System.Collections.Generic;


public class ModeController : MonoBehaviour {
	public static ModeController instance;
	
	private GameMode gameModeValue = GameMode.None;
	/// <summary>
	/// The setter calls SetGameMode before storing the value, because SetGameMode compares against
	/// the old value to skip repeated settings.
	/// </summary>
	public GameMode gameMode {
		
		get{ return gameModeValue;}
		set{
			SetGameMode(value);
			gameModeValue = value;}
	}
	
	private GameType gameTypeValue = GameType.None;
	public GameType gameType{
		
		get{ return gameTypeValue;}
		set{
			SetGameType(value);
			gameTypeValue = value;}
	}
	
	
	/////Practice
	//UI Park
	public Button SwitchPositionButton;
	public Button SwitchDeffenderButton;
	
	public int FunnModeRestarts = 1;
	public int SudenDeathLevel;
	//modeSelector
	public Transform Goal;
	public Transform GoalColliders;
	public Transform TargetGoalCollider;
	public Transform TargetPoints;
	public float scaleSize;
	/// <summary>
	/// Filled in Start with the four original guard positions, index-matched to
	/// additionalGuardsPositions, so each mode can rebuild positions from the unscaled values.
	/// </summary>
	public List<Vector3> listStartPosAdditionGuards;
	
	
	public bool IsBabyMode;
	
	/// <summary>
	/// Kept in the range 0 to 11 by the modulo in SwitchPosition.
	/// </summary>
	public int CamPosition;
	bool GoalKeeper;
	int Guards;
	
	void Awake(){
		instance = this;
	}	
	
	void Start () {
		listStartPosAdditionGuards.Add(LevelDefinitions.instance.additionalGuardsPositions[0].position);
		listStartPosAdditionGuards.Add(LevelDefinitions.instance.additionalGuardsPositions[1].position);
		listStartPosAdditionGuards.Add(LevelDefinitions.instance.additionalGuardsPositions[2].position);
		listStartPosAdditionGuards.Add(LevelDefinitions.instance.additionalGuardsPositions[3].position);
		// Both buttons go through SwitchDeffender: one steps the layout forward, the other steps
		// it back.
		SwitchPositionButton.EOnPressEnd += NextSetup;
		SwitchDeffenderButton.EOnPressEnd += PreviousSetup;
		
		Debug.Log("cam position"+ CamPosition);

	}
	
	void NextSetup(Camera cameraPressed)
	{
			SwitchDeffender(true);

	}	
	
	void PreviousSetup(Camera cameraPressed)
	{
			SwitchDeffender(false);
	}
	
		void SwitchPosition(bool Next){
	
		if(Next)
		{
			// Wraps forward, for example 11 becomes (11 + 1 + 12) % 12 = 0.
			CamPosition = (CamPosition + 1 + 12)%12;
		}
		else
		{
			// The added 12 keeps the result non-negative, for example 0 becomes (0 - 1 + 12) % 12
			// = 11.
			CamPosition = (CamPosition - 1 + 12)%12;
		}
			Stage myStage = new Stage(CamPosition, 1, Guards, GoalKeeper,StageType.Practice);
			LevelDefinitions.instance.PracticeStage = myStage;
			KickBall.instance.LoadStage(LevelDefinitions.instance.PracticeStage);
			KickBall.instance.ReadKickConfig();
	}
	
	/// <summary>
	/// Forward order at one position is no keeper with 0 guards, then keeper with 0, 1, 2 and 3
	/// guards, then the next camera position with no keeper. Backward reverses this, and stepping
	/// back from no keeper with 0 guards moves to the previous position with the keeper and 3
	/// guards. On a position change, SwitchPosition first loads a stage with the old layout; the
	/// stage built at the end then loads the new one.
	/// </summary>
	void SwitchDeffender(bool Next)
	{
		if(Next){
			if(Guards ==3 )
			{
				SwitchPosition(true);
				GoalKeeper = false;
				Guards = 0;
			}
			else
			{
				if(GoalKeeper)
				{
				Guards = Guards + 1;
				}
				GoalKeeper = true;
			}
		}
		else{
			
			if (Guards == 0){
				if(GoalKeeper)
				{
					GoalKeeper = false;
				}
				else
				{
				SwitchPosition(false);
				GoalKeeper = true;
				Guards = 3;
				}
			}
			else{
				Guards = Guards - 1;
			}
		}
		
		Stage myStage = new Stage(CamPosition, 1, Guards, GoalKeeper,StageType.Practice);
			LevelDefinitions.instance.PracticeStage = myStage;
			KickBall.instance.LoadStage(LevelDefinitions.instance.PracticeStage);
	}
	
	/// <summary>
	/// Does nothing when the mode is unchanged. Kids mode scales everything by 1.5, but the target
	/// points only by 1.35 in y and z. Guard depth is also pushed out, so a stored z of 10 becomes
	/// 15.
	/// </summary>
	void SetGameMode(GameMode newGameMode){
		if(newGameMode!=gameModeValue){
			switch(newGameMode){
			case GameMode.Normal:
				scaleSize = 1.0f;
				Goal.localScale = new Vector3(scaleSize, scaleSize, scaleSize);
				GoalColliders.localScale = new Vector3(scaleSize, scaleSize, scaleSize);
				TargetGoalCollider.localScale = new Vector3(scaleSize, scaleSize, scaleSize);
				TargetPoints.localScale = new Vector3(scaleSize, scaleSize, scaleSize);
				for (int i = 0; i < listStartPosAdditionGuards.Count; i++) {
					LevelDefinitions.instance.additionalGuardsPositions[i].transform.position = listStartPosAdditionGuards[i];
				}
			break;
			
			case GameMode.Endless:
				scaleSize = 1.0f;
				Goal.localScale = new Vector3(scaleSize, scaleSize, scaleSize);
				GoalColliders.localScale = new Vector3(scaleSize, scaleSize, scaleSize);
				TargetGoalCollider.localScale = new Vector3(scaleSize, scaleSize, scaleSize);
				TargetPoints.localScale = new Vector3(scaleSize, scaleSize, scaleSize);
				for (int i = 0; i < listStartPosAdditionGuards.Count; i++) {
					LevelDefinitions.instance.additionalGuardsPositions[i].transform.position = listStartPosAdditionGuards[i];
				}
			break;
			
			case GameMode.Kids:
				scaleSize = 1.5f;
				Goal.localScale = new Vector3(scaleSize, scaleSize, scaleSize);
				GoalColliders.localScale = new Vector3(scaleSize, scaleSize, scaleSize);
				TargetGoalCollider.localScale = new Vector3(scaleSize, scaleSize, scaleSize);
				TargetPoints.localScale = new Vector3(scaleSize, scaleSize*0.9f, scaleSize*0.9f);
				for (int i = 0; i < listStartPosAdditionGuards.Count; i++) {
				LevelDefinitions.instance.additionalGuardsPositions[i].transform.position =  new Vector3(listStartPosAdditionGuards[i].x, listStartPosAdditionGuards[i].y, listStartPosAdditionGuards[i].z * scaleSize);
				}
			break;
			}
		LevelDefinitions.instance.CreateStages();
		}	
	}
	void SetGameType(GameType newGameType){
		// The set-up buttons take touches and show only in Practice.
		bool practice = newGameType == GameType.Practice;
		SwitchPositionButton.collider.enabled = practice;
		SwitchPositionButton.renderer.enabled = practice;
		SwitchDeffenderButton.collider.enabled = practice;
		SwitchDeffenderButton.renderer.enabled = practice;
	}
}

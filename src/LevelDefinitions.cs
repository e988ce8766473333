/*
 * Holds the game's stage list and hands stages out in order, with scene transforms supplied in the
 * inspector as the source of all positions. Awake publishes the component as a static instance,
 * which the Stage constructors read. Stages are therefore built in Start, after that instance
 * exists. Each Stage turns the camera and target indices it is given into positions copied from
 * these lists. A separate list serves sudden-death levels in groups of five. A random target
 * picker avoids repeating any of its last three picks.
 */
using UnityEngine;
using System.Collections.Generic;
using System;

public class LevelDefinitions : MonoBehaviour {

	/// <summary>
	/// Set in Awake and read by every Stage constructor, so no Stage can be built before this
	/// component has woken.
	/// </summary>
	public static LevelDefinitions instance;
	public List<Transform> targets;
	/// <summary>
	/// A stage's camera index also selects its entries in guardsPositions and goalKeeperPositions.
	/// All three lists need entries up to the highest camera index used, which is 11 in the
	/// hand-made stages.
	/// </summary>
	public List<Transform> cameraPositions;
	public List<Transform> guardsPositions;
	public List<Transform> goalKeeperPositions;

	public List<Transform> additionalGuardsPositions;

	/// <summary>
	/// Ordered campaign stages, read by position through currentStage.
	/// </summary>
	public List<Stage> stages;

	/// <summary>
	/// Each entry covers five consecutive levels, as chosen in GetTargetModeLevel.
	/// </summary>
	public List<Stage> SudenDeathStages;


	public int currentStage = 0;

	public Stage TutorialStage;
	public Stage TutorialStage2;
	public Stage TutorialStage3;

	public Stage PracticeStage;
	public Stage SudenDeathStage;

	// Use this for initialization
	void Awake () {
		instance = this;
	}

	void Start () {

		CreateStages ();
	}


	/// <summary>
	/// Rebuilds every list from scratch on each call, so earlier Stage objects and random stages
	/// are replaced. Arguments read as camera index, target index, guard count, goalkeeper flag,
	/// then an optional emptyGuardSpaces array or a StageType.
	/// </summary>
	public void CreateStages()
	{


		stages = new List<Stage> ();

		// The first five stages are built with the goalkeeper flag false; every stage after them
		// in this list sets it true.
		stages.Add(new Stage(0, 11, 0, false));
		stages.Add(new Stage(0, 13, 0, false));
		stages.Add(new Stage(0, 9, 0, false));
		stages.Add(new Stage(0, 6, 0, false));
		stages.Add(new Stage(0, 14, 0, false));

		stages.Add(new Stage(0, 6, 2, true));
		stages.Add(new Stage(0, 9, 0, true));
		stages.Add(new Stage(0, 3, 1, true));
		stages.Add(new Stage(0, 5, 0, true));
		stages.Add(new Stage(0, 0, 4, true));

		// Arrays passed here are stored on the Stage unchanged.
		stages.Add(new Stage(1, 1, 1, true, new int[]{ 0, 3 }));
		stages.Add(new Stage(2, 5, 2, true));
		stages.Add(new Stage(0, 6, 0, true, new int[]{ 0, 1, 2, 3 }));
		stages.Add(new Stage(2, 13, 1, true));
		stages.Add(new Stage(1, 0, 0, true));

		stages.Add(new Stage(1, 1, 2, true, new int[]{ 2,3 }));
		stages.Add(new Stage(2, 10, 2, true));
		stages.Add(new Stage(0, 2, 1, true));
		stages.Add(new Stage(2, 13, 2, true, new int[]{ 0, 1, 2, 3 }));
		stages.Add(new Stage(1, 6, 3, true));
		
		stages.Add(new Stage(4, 13, 0, true, new int[]{ 0, 1, 2, 3 }));
		stages.Add(new Stage(3, 2, 0, true));
		stages.Add(new Stage(5, 6, 0, true));
		stages.Add(new Stage(3, 4, 0, true, new int[]{ 0, 1, 2, 3 }));
		stages.Add(new Stage(4, 10, 0, true));
		

		stages.Add(new Stage(1, 1, 2, true));
		stages.Add(new Stage(2, 10, 2, true, new int[]{0, 1, 2, 3 }));
		stages.Add(new Stage(0, 2, 1, true, new int[]{ 0, 1, 2, 3 }));
		stages.Add(new Stage(2, 13, 2, true, new int[]{ 0, 1 }));
		stages.Add(new Stage(1, 6, 3, true));

		
		stages.Add(new Stage(8, 11, 0, true));
		stages.Add(new Stage(9, 6, 0, true));
		stages.Add(new Stage(8, 12, 0, true));
		stages.Add(new Stage(10, 13, 0, true));
		stages.Add(new Stage(8, 10, 0, true));

		
		stages.Add(new Stage(1, 1, 2, true));
		stages.Add(new Stage(2, 10, 2, true, new int[]{0, 1, 2, 3 }));
		stages.Add(new Stage(0, 2, 1, true));
		stages.Add(new Stage(2, 13, 2, true));
		stages.Add(new Stage(1, 6, 3, true, new int[]{ 0, 1, 2,3 }));
		

		stages.Add(new Stage(4, 11, 2, true, new int[]{ 0, 1, 2, 3 }));
		stages.Add(new Stage(3, 3, 1, true));
		stages.Add(new Stage(5, 6, 3, true));
		stages.Add(new Stage(3, 5, 1, true, new int[]{ 0, 1, 2, 3 }));
		stages.Add(new Stage(4, 10, 3, true));
		
		
		stages.Add(new Stage(6, 6, 4, true));
		stages.Add(new Stage(7, 11, 1, true, new int[]{ 0, 1, 2, 3 }));
		stages.Add(new Stage(4, 2, 2, true));
		stages.Add(new Stage(3, 5, 1, true, new int[]{ 0, 1, 2, 3 }));
		
		stages.Add(new Stage(5, 2, 1, true));
		stages.Add(new Stage(3, 3, 1, true, new int[]{ 3 }));
	

		stages.Add(new Stage(3, 14, 1, true, new int[]{0, 1}));
		stages.Add(new Stage(3, 0, 2, true, new int[]{0, 1, 2, 3}));
		stages.Add(new Stage(3, 13, 1, true, new int[]{0, 1, 2, 3}));
		stages.Add(new Stage(3, 2, 2, true, new int[]{2, 3}));
		stages.Add(new Stage(0, 11, 3, true, new int[]{0, 1, 2, 3}));


		stages.Add(new Stage(1, 13, 1, true, new int[]{0, 1, 2, 3}));
		stages.Add(new Stage(2, 4, 1, true, new int[]{0, 1, 3}));
		stages.Add(new Stage(3, 6, 2, true, new int[]{0, 1, 2, 3}));
		stages.Add(new Stage(4, 2, 3, true, new int[]{2, 3}));
		stages.Add(new Stage(9, 11, 1, true, new int[]{1, 2, 3}));
		
		
		stages.Add(new Stage(5, 3, 2, true, new int[]{0, 1, 2}));
		stages.Add(new Stage(0, 2, 2, true, new int[]{0, 1, 2, 3}));
		stages.Add(new Stage(4, 10, 3, true, new int[]{0, 1, 2, 3}));
		stages.Add(new Stage(10, 6, 2, true, new int[]{0, 1, 2,3}));
		stages.Add(new Stage(1, 5, 2, true, new int[]{0, 1, 2, 3}));


		stages.Add(new Stage(0, 8, 0, true, new int[]{0, 1, 2, 3}));
		stages.Add(new Stage(10, 0, 1, true, new int[]{0, 1}));
		stages.Add(new Stage(11, 1, 3, true, new int[]{0, 1, 2, 3}));
		stages.Add(new Stage(9, 13, 0, true, new int[]{0, 1, 2, 3}));
		stages.Add(new Stage(1, 11, 2, true, new int[]{0, 1, 2, 3}));
		
		
		stages.Add(new Stage(0, 14, 2, true, new int[]{0, 1, 2, 3}));
		stages.Add(new Stage(0, 2, 3, true, new int[]{0, 1, 2, 3}));
		stages.Add(new Stage(2, 3, 1, true, new int[]{2, 3}));
		stages.Add(new Stage(1, 6, 3, true, new int[]{0, 1, 2, 3}));
		stages.Add(new Stage(8, 2, 1, true, new int[]{0, 1, 2, 3}));

		stages.Add(new Stage(6, 1, 4, true, new int[]{ 0, 1, 2, 3 }));
		stages.Add(new Stage(7, 10, 2, true));
		stages.Add(new Stage(5, 2, 2, true, new int[]{0, 3}));
		stages.Add(new Stage(7, 5, 1, true, new int[]{0, 1, 3}));
		stages.Add(new Stage(6, 6, 4, true, new int[]{0, 1, 2, 3}));
		
		stages.Add(new Stage(7, 9, 3, true, new int[]{ 0, 1, 2, 3 }));
		stages.Add(new Stage(8, 6, 2, true, new int[]{ 0, 1, 2, 3 }));
		stages.Add(new Stage(7, 3, 3, true));
		stages.Add(new Stage(8, 4, 2, true, new int[]{ 0, 1, 2, 3 }));
		stages.Add(new Stage(6, 2, 4, true, new int[]{ 0, 1, 2, 3 }));
		
		stages.Add(new Stage(7, 3, 3, true, new int[]{ 0, 1, 2, 3 }));
		stages.Add(new Stage(8, 11, 4, true, new int[]{ 0, 1, 2, 3 }));
		stages.Add(new Stage(7, 14, 4, true, new int[]{ 0, 1, 2, 3 }));
		stages.Add(new Stage(8, 10, 4, true, new int[]{ 0, 1, 2, 3 }));

		stages.Add(new Stage(9, 6, 4, true, new int[]{ 0,1,2,3,5,6,7,8, }));
		stages.Add(new Stage(10, 9, 4, true, new int[]{ 0, 1, 2, 3 }));


		stages.Add(new Stage(9, 6, 4, true, new int[]{ 0, 1, 2, 3 }));


		stages.Add(new Stage(10, 3, 4, true, new int[]{ 0, 1, 2, 3,8,9 }));
		stages.Add(new Stage(10, 4, 4, true, new int[]{ 0, 1, 2, 3, 8,9,10,11 }));


		
		// Random.Range with integers excludes its maximum, so each generated stage uses camera 5–9
		// and target 0–14 with five guards. These stages differ on each run.
		for (int i = 0; i<1000;i++)
		{
			stages.Add(new Stage(UnityEngine.Random.Range(5,10), UnityEngine.Random.Range(0,15), 5, true));
		}

		// Appended after the 1000 random stages, so it is the last entry in the list.
		stages.Add(new Stage(2, 4, 3, true));



		// Ten hand-set entries followed by 100 copies of camera 8, giving 110 entries. Every entry
		// uses target 0, no guards and no goalkeeper.
		SudenDeathStages = new List<Stage> ();
		SudenDeathStages.Add(new Stage(0, 0, 0, false, StageType.SudenDeath));
		SudenDeathStages.Add(new Stage(0, 0, 0, false, 	StageType.SudenDeath));
		SudenDeathStages.Add(new Stage(3, 0, 0, false,  StageType.SudenDeath));
		SudenDeathStages.Add(new Stage(5, 0, 0, false,  StageType.SudenDeath));
		SudenDeathStages.Add(new Stage(6, 0, 0, false,  StageType.SudenDeath));
		SudenDeathStages.Add(new Stage(8, 0, 0, false,  StageType.SudenDeath));
		SudenDeathStages.Add(new Stage(3, 0, 0, false, StageType.SudenDeath));
		SudenDeathStages.Add(new Stage(5, 0, 0, false, 	StageType.SudenDeath));
		SudenDeathStages.Add(new Stage(6, 0, 0, false,  StageType.SudenDeath));
		SudenDeathStages.Add(new Stage(8, 0, 0, false,  StageType.SudenDeath));

		
		for (int i = 0;i<100;i++)
		{
			SudenDeathStages.Add(new Stage(8, 0, 0, false,  StageType.SudenDeath));
		}



		// The three tutorial stages differ only in target index.
		TutorialStage = new Stage(0, 8, 0, false, StageType.Tutorial);
		TutorialStage2 = new Stage(0, 1, 0, false, StageType.Tutorial);
		TutorialStage3 = new Stage(0, 14, 0, false, StageType.Tutorial);
		


		PracticeStage = new Stage(0, 0, 0, false, StageType.Practice);
		SudenDeathStage = new Stage(0, 0, 0, false, StageType.SudenDeath);
		
	}

	/// <summary>
	/// Level -1 gets the single SudenDeathStage. Any other level uses integer division by five:
	/// levels 0–4 map to entry 0, level 7 to entry 1 and level 23 to entry 4. With 110 entries, the
	/// highest level this can serve is 549.
	/// </summary>
	public Stage GetTargetModeLevel(int level)
	{
		if (level == -1) {
			return SudenDeathStage;
		}
		return SudenDeathStages[level/5];
	}
	

	/// <summary>
	/// Returns null once currentStage has moved past the last stage, rather than throwing.
	/// </summary>
	public Stage GetCurrentStage()
	{
		if (currentStage < stages.Count) {
			return stages[currentStage];
		}
		else return null;
	}

	/// <summary>
	/// Advances first, then reports the new index to the UI.
	/// </summary>
	public void NextStage()
	{
		currentStage++;
		UI.instance.SetStage(currentStage);
	}

	/// <summary>
	/// Holds the most recent target picks, trimmed to at most three.
	/// </summary>
	public List<int> listInts;
	int rand;

	/// <summary>
	/// Redraws until the index is not among the recent picks, then records it. Example: with
	/// listInts at [4, 7, 2], drawing 7 repeats the draw; drawing 9 makes [4, 7, 2, 9], and the
	/// oldest entry is then dropped to leave [7, 2, 9].
	/// </summary>
	public Transform GetRandomTargetPosition()
	{
		if (listInts == null) {
			listInts = new List<int>();
		}
		do {
			rand = UnityEngine.Random.Range(0,targets.Count);
		} while (listInts.Contains(rand));
		listInts.Add(rand);

		if (listInts.Count > 3) {
			listInts.RemoveAt(0);
		}
		return targets[rand];
	}
}

/// <summary>
/// Positions and the camera rotation are struct values copied when the stage is built. The guard
/// and goalkeeper fields keep references to the scene transforms themselves.
/// </summary>
public class Stage
{
	public Vector3 CameraPosition;
	public Transform GuardsPosition;
	public Quaternion CameraRotation;
	public Vector3 TargetPosition;
	public int guardsAmount;
	public bool GoalKeeper;
	public Transform GoalKeeperPosition;

	public StageType stageType;

	public float AditionalDistance;

	/// <summary>
	/// Receives the camera index passed to the constructor.
	/// </summary>
	public int ShootParameters;

	/// <summary>
	/// Receives the target index passed to the constructor.
	/// </summary>
	public int TargetNumber;

	/// <summary>
	/// Defaults to an empty array, so stages built without one never hold null here.
	/// </summary>
	public int[] emptyGuardSpaces = new int[0];

	/// <summary>
	/// The four-argument constructor runs first; only emptyGuardSpaces changes afterwards, since
	/// the two index fields get the same values again.
	/// </summary>
	public Stage(int CameraPosition,int TargetPosition, int guardsAmount, bool GoalKeeper, int[] emptyGuardSpaces)
		: this(CameraPosition,TargetPosition,guardsAmount,GoalKeeper)
		{
			this.emptyGuardSpaces = emptyGuardSpaces;
		TargetNumber = TargetPosition;
		ShootParameters = CameraPosition;
	}
	
	/// <summary>
	/// The single camera index supplies the camera pose, the guards transform and the goalkeeper
	/// transform. The stage type is fixed to Normal.
	/// </summary>
	public Stage(int CameraPosition,int TargetPosition, int guardsAmount, bool GoalKeeper)
	{
		this.CameraPosition = LevelDefinitions.instance.cameraPositions[CameraPosition].position;
		CameraRotation = LevelDefinitions.instance.cameraPositions[CameraPosition].rotation;
		this.TargetPosition = LevelDefinitions.instance.targets[TargetPosition].position;
		this.guardsAmount = guardsAmount;
		GuardsPosition = LevelDefinitions.instance.guardsPositions[CameraPosition];
		GoalKeeperPosition = LevelDefinitions.instance.goalKeeperPositions[CameraPosition];
		this.GoalKeeper = GoalKeeper;
		stageType = StageType.Normal;
		ShootParameters = CameraPosition;
TargetNumber = TargetPosition;
	}
	
	/// <summary>
	/// An int fifth argument selects this overload over the StageType one; the value is stored as a
	/// float.
	/// </summary>
	public Stage(int CameraPosition,int TargetPosition, int guardsAmount, bool GoalKeeper, int AditionalDistance)
	{
		this.AditionalDistance = AditionalDistance;
		this.CameraPosition = LevelDefinitions.instance.cameraPositions[CameraPosition].position;
		CameraRotation = LevelDefinitions.instance.cameraPositions[CameraPosition].rotation;
		this.TargetPosition = LevelDefinitions.instance.targets[TargetPosition].position;
		this.guardsAmount = guardsAmount;
		GuardsPosition = LevelDefinitions.instance.guardsPositions[CameraPosition];
		GoalKeeperPosition = LevelDefinitions.instance.goalKeeperPositions[CameraPosition];
		this.GoalKeeper = GoalKeeper;
		stageType = StageType.Normal;
		ShootParameters = CameraPosition;
TargetNumber = TargetPosition;
	}

	/// <summary>
	/// Used for the sudden-death, tutorial and practice stages, which pass an explicit StageType.
	/// </summary>
	public Stage(int CameraPosition,int TargetPosition, int guardsAmount, bool GoalKeeper, StageType stageType)
	{
		this.CameraPosition = LevelDefinitions.instance.cameraPositions[CameraPosition].position;
		CameraRotation = LevelDefinitions.instance.cameraPositions[CameraPosition].rotation;
		this.TargetPosition = LevelDefinitions.instance.targets[TargetPosition].position;
		this.guardsAmount = guardsAmount;
		GuardsPosition = LevelDefinitions.instance.guardsPositions[CameraPosition];
		GoalKeeperPosition = LevelDefinitions.instance.goalKeeperPositions[CameraPosition];
		this.GoalKeeper = GoalKeeper;
		this.stageType = stageType;
		ShootParameters = CameraPosition;
TargetNumber = TargetPosition;
	}
}

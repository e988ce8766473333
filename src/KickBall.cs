/*
 * Turns a mouse or touch swipe into a physics kick of the ball and runs the shoot-and-reload cycle
 * of each stage. Update drives kickState. A press calls StartTouchRead, which loads tuning through
 * ReadKickConfig, and ReadTouch then samples the pointer each frame. The release calls
 * FinishTouchRead, which derives speed, upward distance, curve and side direction from the
 * samples, pushes the ball and enters Kick. Kick moves the camera, triggers the goalkeeper and
 * steers spin until End runs after 2.5 seconds. End picks the next stage, and LoadStage rebuilds
 * targets, camera and ball and returns to WaitForKick.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using MyFunctions;
using UnityEngine;

public class KickBall : MonoBehaviour
{
    /// <summary>
    /// Selects the target layout in LoadStage, the finger hint in FingerCheckAnim and the extra
    /// early branch in End; None matches none of those tutorial branches.
    /// </summary>
    public TutorialStage currentTutorialStage = TutorialStage.None;

    public GUIText cameraNR;
    /// <summary>
    /// Assigned in Start; several methods below go through it (instance.kickState,
    /// instance.currentTutorialStage), so they act on that component rather than on the one they
    /// were called on.
    /// </summary>
    public static KickBall instance;
    public Transform ball;

    /// <summary>
    /// Targets currently spawned; LoadStage and ClearTargets destroy each entry's GameObject before
    /// clearing the list. In SudenDeath and Tutorial5 an empty list is the signal that a new wave
    /// must be spawned.
    /// </summary>
    public List<Transform> target;

    public Transform Goal;
    public Transform ShootCamera;
    public Transform ballPrefab;
    public Transform targetPrefab;
    /// <summary>
    /// This and the other tuning fields that ReadKickConfig assigns are overwritten at the start of
    /// every swipe while readConfig is true, so values typed in the Inspector do not survive into a
    /// kick.
    /// </summary>
    public float MaxKickTime = 2;
    public float MaxSpinInScreenSize = 0.5f;
    public SpriteText NextStageAnimation;

    public float SpinTime = 0.5f;
    public float SpinForce = 130;
    public float SpinDelay = 0.1f;
    public float MinFlickTimeToRegisterKick = 0.01f;
    public float MinUpDistanceToRegisterKick = 0.05f;
    public float ForceXMultiplier = 1;
    public float ForceYMultiplier = 1;
    public float ForceZMultiplier = 1;
    public float DistanceYForceFor1UnitCorrection = 1;
    public float DistanceZForceFor1UnitCorrection = 1;

    public float DefendDistance = 12.6f;

    public float GoalkeeperReactionModifier = 1;

    public float MaxDistanceClamp = 1;

    private Vector3 forcesP;

    /// <summary>
    /// Base force per camera axis used in FinishTouchRead: x scales the sideways push, y the upward
    /// push and z the forward push; ReadKickConfig sets it per camera preset.
    /// </summary>
    public Vector3 forces
    {
        get { return forcesP; }
        set { forcesP = value; }
    }

    /// <summary>
    /// Only x is filled, with the side direction from CountXForce in the range -1 to 1; the whole
    /// vector is handed to the goalkeeper when Defend fires in Kick.
    /// </summary>
    private Vector3 Multiplier = new Vector3();

    public float SpeedXMultiplier = 1;
    public float SpeedYMultiplier = 1;
    public float SpeedZMultiplier = 1;
    public float SwipeDistanceXSideCorrection = 1;
    public float SwipeDistanceYUpCorrection = 1;
    public float SwipeDistanceZCorrection = 1;
    /// <summary>
    /// Holds a copy of Multiplier from the most recent accepted kick.
    /// </summary>
    private Vector3 lastKickForces = Vector3.zero;

    public float DistanceXMax = 0.0001f;
    private Vector3 forcesFINAL = Vector3.zero;
    /// <summary>
    /// Only y is ever written, so its distance from the origin equals the absolute vertical offset
    /// of the swipe's last sample.
    /// </summary>
    private Vector3 DistanceUPHelper = Vector3.zero;
    public KickState kickState;

    /// <summary>
    /// Swipe samples. After the first entry each one is the pointer offset from the first sample,
    /// and FinishTouchRead zeroes entry 0, so the whole list becomes relative to the press point.
    /// </summary>
    public List<Vector3> TouchVectors;

    /// <summary>
    /// Seconds since the press for each sample, kept index-for-index with TouchVectors; CountXForce
    /// reads both lists with the same index.
    /// </summary>
    public List<float> TouchVectorsTime;
    private float TouchReadStartTime;
    private float KickStartTime;
    public Camera Kamera;

    public float MinKickTime = 0f;

    private bool readConfig = true;

    public float CameraSpeedForward = 10f;
    public float CameraSpeedUp = 0.06f;
    public float CameraGoToCenterSpeed = 0.00001f;
    public float MinDistanceUP = 0.05f;
    public float MaxDistanceUP = 6f;
    public float MinDistanceClamp = 0.03f;
    public float MaxSpeed = 1.7f;
    public float MinSpeed = 1.7f;
    public float SwipeTimeCorrection = 0;
    /// <summary>
    /// After FinishTouchRead this lies between -1 and 1: the sign picks the side the ball curves to
    /// and the magnitude scales SpinForce in Kick.
    /// </summary>
    public float odchylenie;
    public float DistanceTwoDot;
    public float DistanceAllDots;
    private Vector3 RightVector;
    public Stage CurrentStage;
    private bool showSetup = false;
    private bool camerablack = false;
    /// <summary>
    /// Used with two meanings: in FinishTouchRead it is the camera-to-goal distance divided by 10
    /// and feeds the force formula; in Kick it is Goal.x minus ball.x and decides when the
    /// goalkeeper reacts.
    /// </summary>
    public float DistanceToGoal = 0;
    /// <summary>
    /// Pixel cap on the curve measure, MaxSpinInScreenSize times Screen.width.
    /// </summary>
    private float MaxOdchylenie = 0;
    /// <summary>
    /// Counted up in GoalAquired and reset to 0 by ShowNextButton1 and ShowNextButton25; End checks
    /// it against 3 during Tutorial6.
    /// </summary>
    public int tutorialGoalsWas = 0;
    /// <summary>
    /// Preset index chosen by ReadKickConfig; values 0 to 12 have override branches, and any other
    /// value keeps the base tuning.
    /// </summary>
    private int CamPosition = 0;
    private int CamPositionHelper = 0;
    /// <summary>
    /// StartGame resets it to -1 and each new SudenDeath wave in LoadStage adds 5, so the
    /// target-mode stage lookups run 4, 9, 14 and so on.
    /// </summary>
    private int targetModeLevel = -1;
    public float SPEEED = 0;
    public float DistanceUP = 0;
    public float KickTime = 0;
    private Vector3 forcesFIN;
    /// <summary>
    /// Re-armed every frame of ReadTouch and cleared by Kick when the goalkeeper is told to dive,
    /// so the goalkeeper reacts once per kick.
    /// </summary>
    public bool Defend = false;
    /// <summary>
    /// Set by SkipAnimation to end the wait loop in LoadNewStageCoroutine early.
    /// </summary>
    bool animationSkip = false;

    public Vector3 forcesR;

    void Start()
    {
        // TouchVectorsTime is not created here, so StartTouchRead and ReadTouch rely on the list
        // Unity creates for the serialized public field.
        target = new List<Transform>();
        instance = this;
        TouchVectors = new List<Vector3>();
        SetParameters();
    }

    public void SetParameters()
    {
    }

    private void StartTouchRead()
    {
        // Tuning is reloaded at every press, so a change of game mode, stage or SudenDeath level
        // takes effect on the next swipe.
        ReadKickConfig();
        TouchReadStartTime = Time.time;
        // Both lists are cleared together so samples from a rejected or earlier swipe never mix
        // with the new one and the indexes stay paired.
        TouchVectors.Clear();
        TouchVectorsTime.Clear();
        kickState = KickState.ReadTouch;
    }

    private void ReadTouch()
    {
        // Set on every sample so that the Kick state that follows triggers the goalkeeper exactly
        // once.
        Defend = true;

        //Dodawanie obecnego punktu jako różnicę od poczatkowego
        if (TouchVectors.Count > 0)
        {
            // Stores the offset from the first sample, which still holds an absolute screen
            // position; a press at (400,100) and a pointer now at (450,300) store (50,200).
            TouchVectors.Add(Input.mousePosition - TouchVectors[0]);
            TouchVectorsTime.Add(Time.time - TouchReadStartTime);
        }
            //dodanie poczatkowego punktu zawsze jako punkt (0,0,0)
        else
        {
            // The first sample is kept as an absolute position so later samples can be measured
            // against it; FinishTouchRead replaces it with zero.
            TouchVectors.Add(Input.mousePosition);
            TouchVectorsTime.Add(Time.time - TouchReadStartTime);
        }
    }

    public void ReadKickConfig()
    {
        // With readConfig false every field keeps its current value and no preset is applied.
        if (!readConfig)
        {
            return;
        }

        // Practice takes the preset straight from ModeController, while Classic and TimeAttack
        // read the current stage's ShootParameters.
        if (ModeController.instance.gameType == GameType.Practice)
        {
            CamPosition = ModeController.instance.CamPosition;
        }
        else if (ModeController.instance.gameType == GameType.Classic)
        {
            CamPosition = LevelDefinitions.instance.stages[LevelDefinitions.instance.currentStage].ShootParameters;
        }
        else if (ModeController.instance.gameType == GameType.TimeAttack)
        {
            CamPosition = LevelDefinitions.instance.stages[LevelDefinitions.instance.currentStage].ShootParameters;
        }
        else if (ModeController.instance.gameType == GameType.SudenDeath)
        {
            // SudenDeath maps its level to a preset: below 3 gives 0, 3 gives 3, 4 gives 5, 5
            // gives 6, 6 gives 8, 7 gives 3, 8 gives 5, 9 gives 6 and above 9 gives 8; level 6
            // therefore gets forward camera speed 11 and DefendDistance 30.
            CamPositionHelper = ModeController.instance.SudenDeathLevel;
            Debug.Log(CamPositionHelper + "CamPositionHelper WWWWWWWWWWWWWWWWWWW");
            if (CamPositionHelper < 3)
            {
                CamPosition = 0;
            }
            else if (CamPositionHelper == 3)
            {
                CamPosition = 3;
            }
            else if (CamPositionHelper == 4)
            {
                CamPosition = 5;
            }
            else if (CamPositionHelper == 5)
            {
                CamPosition = 6;
            }
            else if (CamPositionHelper == 6)
            {
                CamPosition = 8;
            }
            else if (CamPositionHelper == 7)
            {
                CamPosition = 3;
            }
            else if (CamPositionHelper == 8)
            {
                CamPosition = 5;
            }
            else if (CamPositionHelper == 9)
            {
                CamPosition = 6;
            }
            else if (CamPositionHelper > 9)
            {
                CamPosition = 8;
            }
        }

        // A tutorial stage forces preset 0 whatever the game mode chose.
        if (CurrentStage.stageType == StageType.Tutorial)
        {
            CamPosition = 0;
        }

        // Base values are written first so a preset only needs to list what differs; anything a
        // branch below does not touch keeps these numbers.
        forces = new Vector3(166, 54, 295);
        // Physics.gravity is global, so this changes the fall of every rigidbody in the scene, not
        // just the ball.
        Physics.gravity = new Vector3(0, -6, 0);
        MinKickTime = 0;
        MaxKickTime = 1.47f;
        SpinTime = 0.45f;
        MaxSpinInScreenSize = 0.256f;
        SpinForce = 221;
        SpinDelay = 0.1f;
        MinFlickTimeToRegisterKick = 0.01f;
        MinUpDistanceToRegisterKick = 0.05f;
        ForceXMultiplier = 1;
        ForceYMultiplier = 1;
        ForceZMultiplier = 1;
        DistanceYForceFor1UnitCorrection = 0.01f;
        DistanceZForceFor1UnitCorrection = 0.289f;

        CameraSpeedForward = 3.2f;
        CameraSpeedUp = 1f;
        CameraGoToCenterSpeed = 0.00001f;
        DefendDistance = 9.6f;
        GoalkeeperReactionModifier = 1;

        MinDistanceUP = 0.05f;
        MaxDistanceUP = 6;

        MinDistanceClamp = 0.03f;
        MaxDistanceClamp = 5.0f;

        MinSpeed = 1.7f;
        MaxSpeed = 1.7f;
        SpeedXMultiplier = 1.27f;
        SpeedYMultiplier = 0f;
        SpeedZMultiplier = 1.27f;

        SwipeDistanceXSideCorrection = 0;
        SwipeDistanceYUpCorrection = 6;
        SwipeDistanceZCorrection = 0;

        SwipeTimeCorrection = 0;
        DistanceUP = 0;

        // Each branch overrides only a few fields. Preset 3, for example, raises forces.x to 202
        // and camera forward speed to 4.7, while presets 8, 9, 10 and 12 also speed the camera,
        // raise GoalkeeperReactionModifier and widen DefendDistance to 30 so the goalkeeper fires
        // at a larger gap.
        if (CamPosition == 0)
        {
            forces = new Vector3(176, 54, 295);

            SpeedXMultiplier = 1f;
        }
        if (CamPosition == 1)
        {
            forces = new Vector3(166, 54, 295);
            SwipeDistanceYUpCorrection = 7;
            SpeedXMultiplier = 1.27f;
        }
        if (CamPosition == 2)
        {
            forces = new Vector3(166, 54, 295);
            SwipeDistanceYUpCorrection = 7;
            SpeedXMultiplier = 1.27f;
        }
        if (CamPosition == 3)
        {
            forces = new Vector3(202, 54, 295);
            SwipeDistanceYUpCorrection = 6;
            SpeedXMultiplier = 1f;
            CameraSpeedForward = 4.7f;
        }
        if (CamPosition == 4)
        {
            //Kamera 5
            forces = new Vector3(164, 54, 295);
            SwipeDistanceYUpCorrection = 7.5f;
            SpeedXMultiplier = 1.27f;
        }

        if (CamPosition == 5)
        {
            forces = new Vector3(164, 54, 295);
            SwipeDistanceYUpCorrection = 5.4f;
            SpeedXMultiplier = 1.27f;
        }

        if (CamPosition == 6)
        {
            forces = new Vector3(164, 54, 295);
            SwipeDistanceYUpCorrection = 7.5f;
            SpeedXMultiplier = 1.27f;
        }

        if (CamPosition == 7)
        {
            forces = new Vector3(172, 54, 295);
            SwipeDistanceYUpCorrection = 7.5f;
            SpeedXMultiplier = 1.27f;
        }
        if (CamPosition == 8)
        {
            forces = new Vector3(170, 54, 295);
            SwipeDistanceYUpCorrection = 7;
            SpeedXMultiplier = 1.27f;

            CameraSpeedForward = 11f;
            CameraSpeedUp = 1.4f;
            GoalkeeperReactionModifier = 3.75f;
            DefendDistance = 30f;
        }
        if (CamPosition == 9)
        {
            forces = new Vector3(170, 54, 295);
            SwipeDistanceYUpCorrection = 7;
            SpeedXMultiplier = 1.27f;
            CameraSpeedForward = 9f;
            CameraSpeedUp = 1.4f;
            GoalkeeperReactionModifier = 3.75f;
            DefendDistance = 30f;
        }

        if (CamPosition == 10)
        {
            forces = new Vector3(202, 54, 295);
            SwipeDistanceYUpCorrection = 7;
            SpeedXMultiplier = 1.27f;

            CameraSpeedForward = 9f;
            CameraSpeedUp = 1.4f;
            GoalkeeperReactionModifier = 3.75f;
            DefendDistance = 30f;
        }
        if (CamPosition == 11)
        {
            //Kamera tutorial
            forces = new Vector3(164, 54, 295);
            SwipeDistanceYUpCorrection = 7.5f;
            SpeedXMultiplier = 1.27f;
        }

        
        if (CamPosition == 12)
        {
            forces = new Vector3(202, 54, 295);
            SwipeDistanceYUpCorrection = 7;
            SpeedXMultiplier = 1.27f;

            CameraSpeedForward = 9f;
            CameraSpeedUp = 4f;
            GoalkeeperReactionModifier = 3.75f;
            DefendDistance = 30f;
        }
    }

    private void FinishTouchRead()
    {
        if (CurrentStage.stageType == StageType.Tutorial)
        {
            // The tutorial finger hints are hidden as soon as a swipe is released.
            GameController.instance.finger1.SetActiveRecursively(false);
            GameController.instance.finger2.SetActiveRecursively(false);
            GameController.instance.finger3.SetActiveRecursively(false);
            GameController.instance.finger4.SetActiveRecursively(false);
        }


        // The camera's right axis is captured now so the spin direction stays fixed while Kick
        // turns the camera toward the ball.
        RightVector = ShootCamera.right;
        KickStartTime = Time.time;
        // Constraints are cleared here so the force and torque applied below can move the ball on
        // every axis.
        ball.rigidbody.constraints = RigidbodyConstraints.None;
        // GetSpeed must run before CheckTouchDistance because it sets KickTime; at this point
        // entry 0 is still absolute, but GetSpeed reads only the last sample, which is already an
        // offset when there are two or more.
        SPEEED = GetSpeed();
        MaxOdchylenie = MaxSpinInScreenSize*Screen.width;
        // From here on every measure is relative to the press point; LastTouchToLow, path length
        // and the curve line all depend on this zero.
        TouchVectors[0] = Vector3.zero;
        // Straight-line length from press to release as a fraction of screen height.
        DistanceTwoDot = Vector3.Distance(Vector3.zero, MyFunctions.MyFunctions.GetLastElementList(TouchVectors))/Screen.height;
       
        DistanceAllDots = GetTouchDistance();

        DistanceUPHelper.y = MyFunctions.MyFunctions.GetLastElementList(TouchVectors).y;
        // Only the vertical part of the swipe counts: on an 800-pixel-high screen a last offset of
        // y = 200 gives 0.25, which lies inside the 0.05 to 6 clamp.
        DistanceUP = Mathf.Clamp(Vector3.Distance(Vector3.zero, DistanceUPHelper)/Screen.height, MinDistanceUP,
                                 MaxDistanceUP);

        // The swipe is dropped when it has fewer than two samples, lasted too short a time, rose
        // too little, or ended below where it began; the ball stays in place and the next press
        // starts over.
        if (TouchVectors.Count < 2 || CheckTouchDistance(MinFlickTimeToRegisterKick) || LastTouchToLow())
        {
            kickState = KickState.WaitForKick;
            TouchVectors.Clear();
            TouchVectorsTime.Clear();

            return;
        }

        // A camera 20 units from the goal gives 2, which later scales the forward push by 1 + 2 ×
        // 0.289 with the base tuning.
        DistanceToGoal = Vector3.Distance(ShootCamera.transform.position, Goal.position)/10;

        //LIczenie odchylenia
        odchylenie = CountMaxOdchylenie();
        // Clamping then dividing maps the curve into -1..1: with a 1000-pixel-wide screen the cap
        // is 256, so a raw value of -128 becomes -0.5 and anything beyond ±256 becomes ±1.
        odchylenie = Mathf.Min(odchylenie, MaxOdchylenie);
        odchylenie = Mathf.Max(odchylenie, -MaxOdchylenie);

        odchylenie = odchylenie/MaxOdchylenie;

        // Switching state before the force is applied makes Update run Kick from the next frame
        // on.
        kickState = KickState.Kick;

        //TU OBLICZANIE JAKI WEKTOR WZIAĆ HORYZONTALNY
        Multiplier.x = CountXForce(MinFlickTimeToRegisterKick);
        // A zero result means no sample passed both tests; the retry with -1 makes the time test
        // pass for every sample, so only the distance test remains.
        if (Multiplier.x == 0)
        {
            Multiplier.x = CountXForce(-1);
        }
        lastKickForces = Multiplier;
        // Forward, up and side pushes are summed in camera space. With preset 0, speed 1.7,
        // DistanceToGoal 2, DistanceUP 0.25 and side direction 0.6, the forward part is 295 × 1.7
        // × 1.27 × 1.578 ≈ 1005, the up part 54 × 1.02 × 2.5 ≈ 138 and the side part 176 × 0.6 ×
        // 2.7 ≈ 285.
        forcesFIN = forces.z * ForceZMultiplier * (SPEEED * SpeedZMultiplier) *
                                    (1 + DistanceToGoal * DistanceZForceFor1UnitCorrection) * 
                (1 + GetTouchDistance() * SwipeDistanceZCorrection) * ShootCamera.forward

                 + forces.y * ForceYMultiplier *
                          (1 + DistanceToGoal * DistanceYForceFor1UnitCorrection) *
                          (1 + (DistanceUP*SwipeDistanceYUpCorrection)) *
                              (1 + SPEEED * SpeedYMultiplier) * ShootCamera.up
                 + forces.x * Multiplier.x * ForceXMultiplier *
                          (1 + (SPEEED * SpeedXMultiplier)) * ShootCamera.right;


        //dodanie wszystkich odpowiednio przeliczonych sił
        ball.rigidbody.AddForce(forcesFIN);
        //backspin
        ball.constantForce.force = RightVector*SpinForce*odchylenie*Time.deltaTime/10;
        // The guards are told to react as soon as the ball leaves; the goalkeeper waits for the
        // distance check in Kick.
        GuardsController.instance.Deffend();

        Sounds.instance.PlayStrzalSound();

        // A random torque between 5 and 10 on y and z makes each kick roll slightly differently.
        ball.rigidbody.AddTorque(new Vector3(0, UnityEngine.Random.Range(5f, 10f), UnityEngine.Random.Range(5f, 10f)));

        // The trail is switched on only for an accepted kick, so a rejected swipe leaves no trail.
        ball.transform.GetChild(0).GetComponent<TrailRenderer>().enabled = true;
    }

    public bool LastTouchToLow()
    {
        // In FinishTouchRead entry 0 is already zero, so this is true when the last sample lies
        // below the press point; fewer than two samples also counts as too low.
        if (TouchVectors.Count >= 2)
        {
            if (TouchVectors[0].y > TouchVectors[TouchVectors.Count - 1].y)
            {
                Debug.Log("TOO LOWWW");
                return true;
            }
            return false;
        }
        return true;
    }

    public void ShowNextButton1Delay()
    {
        // Invoke calls the method by its name string, so renaming ShowNextButton1 silently stops
        // this delayed call; nothing is scheduled when the object three parents up is inactive.
        if (GameController.instance.nextButton1.transform.parent.parent.parent.gameObject.active)
        {
            Invoke("ShowNextButton1", 1.5f);
        }
    }

    public void ShowNextButton1()
    {
        // Checked again because the panel's ancestor may have been hidden during the 1.5-second
        // delay.
        if (GameController.instance.nextButton1.transform.parent.parent.parent.gameObject.active)
        {
            // Resetting the goal count here restarts the Tutorial6 count of three goals that End
            // waits for.
            tutorialGoalsWas = 0;
            GameController.instance.nextButton1.transform.parent.parent.gameObject.SetActiveRecursively(true);
            GameController.instance.nextButton1.Play("ArrowAnimation");
            GameController.instance.nextButton1.transform.parent.gameObject.BroadcastMessage("ShowPanel",
                                                                                        SendMessageOptions.
                                                                                            DontRequireReceiver);
            FingerCheckAnim();
        }
    }

    //Pokazanie butona 2
    public void ShowNextButton12Delay()
    {
        // Same delayed pattern as ShowNextButton1Delay, for the second tutorial button.
        if (GameController.instance.nextButton12.transform.parent.parent.parent.gameObject.active)
        {
            Invoke("ShowNextButton12", 1.5f);
        }
    }

    public void ShowNextButton12()
    {
        if (GameController.instance.nextButton12.transform.parent.parent.parent.gameObject.active)
        {
            GameController.instance.nextButton12.transform.parent.parent.gameObject.SetActiveRecursively(true);
            GameController.instance.nextButton12.Play("ArrowAnimation");
            GameController.instance.nextButton12.transform.parent.gameObject.BroadcastMessage("ShowPanel",
                                                                                            SendMessageOptions.
                                                                                                DontRequireReceiver);
            FingerCheckAnim();
        }
    }

    //Pokazanie butona 3
    public void ShowNextButton15Delay()
    {
        // Same delayed pattern, for the third tutorial button.
        if (GameController.instance.nextButton15.transform.parent.parent.parent.gameObject.active)
        {
            Invoke("ShowNextButton15", 1.5f);
        }
    }

    public void ShowNextButton15()
    {
        if (GameController.instance.nextButton15.transform.parent.parent.parent.gameObject.active)
        {
            GameController.instance.nextButton15.transform.parent.parent.gameObject.SetActiveRecursively(true);
            GameController.instance.nextButton15.Play("ArrowAnimation");
            GameController.instance.nextButton15.transform.parent.gameObject.BroadcastMessage("ShowPanel",
                                                                                            SendMessageOptions.
                                                                                                DontRequireReceiver);
            FingerCheckAnim();
        }
    }

    //Pokazanie butona 4 (5)
    public void ShowNextButton25Delay()
    {
        // Same delayed pattern, for the button that also resets tutorialGoalsWas when shown.
        if (GameController.instance.nextButton25.transform.parent.parent.parent.gameObject.active)
        {
            Invoke("ShowNextButton25", 1.5f);
        }
    }

    public void ShowNextButton25()
    {
        if (GameController.instance.nextButton25.transform.parent.parent.parent.gameObject.active)
        {
            GameController.instance.nextButton25.transform.parent.parent.gameObject.SetActiveRecursively(true);
            GameController.instance.nextButton25.Play("ArrowAnimation");
            GameController.instance.nextButton25.transform.parent.gameObject.BroadcastMessage("ShowPanel",
                                                                                        SendMessageOptions.
                                                                                            DontRequireReceiver);
            FingerCheckAnim();
            tutorialGoalsWas = 0;
        }
    }

    //Wyliczenie największego odchylenia od prostej AB
    private float CountMaxOdchylenie()
    {
        // Measures how far the swipe bowed away from the straight line from the press point
        // (origin) to the release point, in pixels, using every sample except the first and the
        // last.
        Vector3 Koniec = MyFunctions.MyFunctions.GetLastElementList(TouchVectors);
        //obliczenie wsp ukladu
        float A = 1;
        // Slope of the line from origin to the last sample; for an end point at (100,200) it is 2.
        A = Koniec.y/Koniec.x;

        //obliczenie wspolczynnika funkcji prostopadlej
        float B = 1;
        // Slope of the perpendicular; for slope 2 it is -0.5.
        B = -1/A;

        float MaxOdch = 0;
        for (int i = 1; i < TouchVectors.Count - 1; i++)
        {
            // d is where the perpendicular through the sample crosses the y axis, and S is where
            // it meets the swipe line. For sample (80,100): d = 100 + 40 = 140 and S = (56,112),
            // so the distance is about 26.8 pixels.
            float d = TouchVectors[i].y - TouchVectors[i].x*B;
            Vector2 S = new Vector2(d/(A - B), A*(d/(A - B)));

            //odleglosc pomiedzy dwoma wektorami
            if (Mathf.Abs(Vector2.Distance(S, TouchVectors[i])) > Mathf.Abs(MaxOdch))
            {
                MaxOdch = Vector2.Distance(S, TouchVectors[i]);

                // The sign tells which side of the line the sample lies on; the test flips with
                // the slope so the same visual side keeps the same sign. (80,100) lies below y =
                // 2x, so it stores -26.8.
                if (A > 0)
                {
                    if (TouchVectors[i].y < (A*TouchVectors[i].x))
                    {
                        MaxOdch = -MaxOdch;
                    }
                }
                else
                {
                    if (TouchVectors[i].y > (A*TouchVectors[i].x))
                    {
                        MaxOdch = -MaxOdch;
                    }
                }
            }
        }
        // A bow of 40 pixels or more counts as a curved shot for the tutorial and schedules the
        // second button after 2 seconds, by method name.
        if (Mathf.Abs(MaxOdch) >= 40)
        {
            if (GameController.instance.nextButton2.transform.parent.parent.parent.gameObject.active)
            {
                Invoke("ShowNextButton2", 2);
            }
        }
        // The returned value is negated, so the example above yields +26.8.
        return -MaxOdch;
    }

    public void ShowNextButton2()
    {
        if (GameController.instance.nextButton2.transform.parent.parent.parent.gameObject.active)
        {
            GameController.instance.nextButton2.transform.parent.parent.gameObject.SetActiveRecursively(true);
            GameController.instance.nextButton2.Play("ArrowAnimation");
            GameController.instance.nextButton2.transform.parent.gameObject.BroadcastMessage("ShowPanel",
                                                                                        SendMessageOptions.
                                                                                            DontRequireReceiver);
        }
    }

    public float GetXValue(float Min, float Max, float currentValue)
    {
        // Returns where currentValue sits between Min and Max as a fraction that is not clamped:
        // Min 2, Max 6 and value 3 give 0.25.
        float d = Max - Min;
        float d2 = currentValue - Min;
        return d2/d;
    }

    public float GetYValue(float Min, float Max, float x, float curveValue)
    {
        // Eases between the two bounds with a power curve: Min 0, Max 10, x 0.5 and curve 2 give
        // 2.5; with the bounds swapped the (1 - x) branch gives 0 + 0.25 × 10 = 2.5 as well.
        float y = Mathf.Abs(Min - Max);
        if (Max > Min)
        {
            float s = Mathf.Pow(x, curveValue);
            return Min + s*y;
        }
        else
        {
            float s = Mathf.Pow(1 - x, curveValue);
            return Max + s*y;
        }
    }

    //count speed of flick
    private float GetSpeed()
    {
        float speed;

        // Time from press to release, minus SwipeTimeCorrection, clamped to
        // MinKickTime..MaxKickTime (0 to 1.47 with the base tuning) and stored in KickTime for
        // CheckTouchDistance.
        float kickTime = Time.time - TouchReadStartTime - SwipeTimeCorrection;
        kickTime = Mathf.Max(MinKickTime, Mathf.Min(MaxKickTime, kickTime));
        KickTime = kickTime;
        // Swipe length in screen heights per second: a 400-pixel swipe on an 800-pixel screen over
        // 0.25 s gives 2. With the base tuning, MinSpeed and MaxSpeed are both 1.7, so the result
        // is 1.7; a zero kick time gives an unbounded ratio that the clamp caps at MaxSpeed.
        speed = Mathf.Clamp(((Vector3.Distance(Vector3.zero, MyFunctions.MyFunctions.GetLastElementList(TouchVectors)))/Screen.height)/kickTime,
                            MinSpeed, MaxSpeed);

        return speed;
    }

    private bool CheckTouchDistance(float CurrentMinFlickTimeToRegisterKick)
    {
        // Returns true, meaning reject, unless the swipe lasted longer than the given time and
        // DistanceUP exceeds MinUpDistanceToRegisterKick; since DistanceUP is clamped to at least
        // 0.05, the base threshold of 0.05 needs a rise above that.
        if (KickTime > CurrentMinFlickTimeToRegisterKick && DistanceUP > MinUpDistanceToRegisterKick)
        {
            return false;
        }
        else
        {
            return true;
        }
    }

    private float GetTouchDistance()
    {
        float distance = 0;
        // Sums the lengths of the segments between consecutive samples, so a curved swipe counts
        // more than its straight-line span.
        for (int i = 1; i < TouchVectors.Count; i++)
        {
            distance += Vector3.Distance(TouchVectors[i - 1], TouchVectors[i]);
        }

        distance = distance/Screen.height;

        // Samples (0,0), (30,40), (60,80) on a 500-pixel screen give (50 + 50) / 500 = 0.2, inside
        // the 0.03 to 5 clamp.
        return Mathf.Clamp(distance, MinDistanceClamp, MaxDistanceClamp);
    }

    //count distance to make nice effect when swipe horizontaly
    private float CountXForce(float CurrentMinFlickTimeToRegisterKick)
    {
        float sumOfOdleglsci = 0;
        float kier = 0;
        // Adds up the distance of each sample from the press point and stops at the first sample
        // that is both late enough and far enough (the running sum over screen width above
        // MinUpDistanceToRegisterKick).
        for (int i = 0; i < TouchVectors.Count; i++)
        {
            sumOfOdleglsci += TouchVectors[i].magnitude;
            if (TouchVectorsTime[i] > CurrentMinFlickTimeToRegisterKick &&
                (sumOfOdleglsci/Screen.width) > MinUpDistanceToRegisterKick)
            {
                // The x part of that sample's unit direction, -1 for straight left and 1 for
                // straight right; zero is returned when no sample qualifies.
                kier = TouchVectors[i].normalized.x;
                break;
            }
        }
        return kier;
    }

    private void WaitForKick()
    {
    }

    public void EndKick()
    {
        // Switching to Off first stops Update from reading input or running Kick; ClearGame then
        // resets the goalkeeper, guards, camera and targets.
        kickState = KickState.Off;
        if (ball != null)
        {
            Destroy(ball.gameObject);
        }
        ClearGame();
    }

    /// <summary>
    /// ODCHYLENIE - odleglosc od prostej AB
    /// </summary>
    private void Kick()
    {
        //LerpCamera
        float camerapos = ShootCamera.transform.position.z;

        // The camera's z is eased toward 0 once it is more than 0.1 away; with
        // CameraGoToCenterSpeed at 0.00001 the movement per frame is tiny.
        if (camerapos > 0.1f || camerapos < -0.1f)
        {
            camerapos = Mathf.Lerp(camerapos, 0, Time.deltaTime*CameraGoToCenterSpeed);
            ShootCamera.transform.position = new Vector3(ShootCamera.transform.position.x,
                                                         ShootCamera.transform.position.y, camerapos);
        }

        // The camera turns toward the ball a little each frame instead of snapping to it.
        ShootCamera.transform.rotation = Quaternion.Lerp(ShootCamera.transform.rotation,
                                                         Quaternion.LookRotation(ball.position - ShootCamera.transform.position),
                                                         Time.deltaTime*2);
        DistanceToGoal = Goal.position.x - ball.transform.position.x;
        // Fires once per kick, when the x gap to the goal first exceeds -DefendDistance, handing
        // the goalkeeper the side direction from Multiplier.
        if (DistanceToGoal > -DefendDistance && Defend)
        {
            Defend = false;

            GoalKeeperController.instance.Defend(Multiplier);
        }
        //obliczenie ruchu kamery
        float yy = 0;
        //kamera w gore
        if (Time.time - KickStartTime < 1)
        {
            // yy rises from 0 to 2 during the first second and falls back to 0 at two seconds;
            // integrated, that is 2, so over the flight the camera climbs 2 × CameraSpeedUp and
            // moves CameraSpeedForward back along -x (2 up and 3.2 along -x with the base tuning).
            yy = 2*(Time.time - KickStartTime);
        }
        else if (Time.time - KickStartTime < 2)
        {
            yy = 2*Mathf.Abs(2 - (Time.time - KickStartTime));
        }
        else
        {
            yy = 0;
        }
        yy = Mathf.Max(0, yy);
        float xx = -yy/2;
        ShootCamera.transform.position += new Vector3(xx*Time.deltaTime*CameraSpeedForward,
                                                      yy*Time.deltaTime*CameraSpeedUp, 0);
        // Spin has three phases. For the first SpinDelay seconds the force is pulled back by about
        // SpinForce × odchylenie / 10 in total; until SpinTime it keeps growing toward
        // -odchylenie; after that it is zeroed. With SpinForce 221 and odchylenie 0.5 the phases
        // shift it by about -11 and then -3.9 along RightVector.
        if (Time.time - KickStartTime < SpinTime)
        {
            if (Time.time - KickStartTime > SpinDelay)
            {
                //skrecenie 
                ball.constantForce.force += ((RightVector*SpinForce)*-odchylenie*Time.deltaTime/10);
            }
            else
            {
                //skrecenie backspina
                ball.constantForce.force -=
                    (((RightVector*SpinForce)*odchylenie)*(Time.deltaTime/SpinDelay)/10);
            }
        }
        else
        {
            //skrecenie
            ball.constantForce.force = Vector3.zero;
        }
        // The shot is settled 2.5 seconds after release whatever the ball is doing.
        if ((Time.time - KickStartTime) > 2.5f)
        {
            End();
        }
    }

    public void PlayShowOffAnimation()
    {
        // Pausing the timer and setting Off keep the clock and swipes still while the show-off and
        // next-level animations play.
        TimerController.instance.Pause();
        LightmapController.instance.ShowOffAnimStart();
        Debug.Log("SHOW ANIMATION!!!!");
        UI.instance.HideLives();
        instance.kickState = KickState.Off;
        ShootCamera.animation.Play("ShowOffAnimation");
        NextStageAnimation.gameObject.active = true;
        NextStageAnimation.SendMessage("ShowPanel", SendMessageOptions.DontRequireReceiver);
        NextStageAnimation.animation.Play("NextLevelAnimation");
        PanelManager.instance.HideCurrent();
    }

    public void BreakShowOffAnimation()
    {
        // Rewinding and sampling put the camera back to the animation's first pose before stopping
        // it, so the camera does not stay where the animation left it.
        ShootCamera.animation.Rewind("ShowOffAnimation");
        ShootCamera.animation.Sample();
        ShootCamera.animation.Stop("ShowOffAnimation");

        switch (ModeController.instance.gameType)
        {
            case GameType.Classic:

                break;
            case GameType.SudenDeath:
                break;
            case GameType.TimeAttack:
                break;
        }
    }

    public void ShowUIPanel()
    {
        // Resets the UI for a normal stage and then shows the panel.
        UI.instance.RestartUI(StageType.Normal);
        GameController.instance.UIPanel.Show();   
    }

    private void End()
    {
        // After three tutorial goals in Tutorial6 (outside Practice) the next-button panel is
        // offered and no stage is loaded.
        if ((tutorialGoalsWas >= 3 && CurrentStage.stageType == StageType.Tutorial &&
            currentTutorialStage == TutorialStage.Tutorial6 ) && ModeController.instance.gameType != GameType.Practice)
        {
            if (GameController.instance.nextButton3.transform.parent.parent.parent.gameObject.active)
            {
                GameController.instance.nextButton3.transform.parent.parent.gameObject.SetActiveRecursively(true);
                GameController.instance.nextButton3.Play("ArrowAnimation");
                GameController.instance.nextButton3.transform.parent.gameObject.BroadcastMessage("ShowPanel",
                                                                                        SendMessageOptions.
                                                                                            DontRequireReceiver);
            } 
            return;
        }

        // A miss reloads the same stage unless LoseLive returns true, in which case End stops
        // without loading anything.
        if (!GoalCollider.instance.goal)
        {
            // In a tutorial stage a miss also offers the third next-button panel.
            if (CurrentStage.stageType == StageType.Tutorial)
            {
                if (GameController.instance.nextButton3.transform.parent.parent.parent.gameObject.active)
                {
                    GameController.instance.nextButton3.transform.parent.parent.gameObject.SetActiveRecursively(true);
                    GameController.instance.nextButton3.Play("ArrowAnimation");
                    GameController.instance.nextButton3.transform.parent.gameObject.BroadcastMessage("ShowPanel",
                                                                                            SendMessageOptions.
                                                                                                DontRequireReceiver);
                }
            }
            Sounds.instance.PlayBuSound();

            if (UI.instance.LoseLive())
            {
                
                return;
            }
            LoadStage(CurrentStage);
        }
        else
        {
            // A goal moves on according to the stage type; only Normal advances the stage index.
            switch (CurrentStage.stageType)
            {
                case StageType.Normal:
                    LevelDefinitions.instance.NextStage();
                    // The check runs after NextStage, so it holds when the new index is 0, 5, 10
                    // and so on; reaching stage 5 gives (5 + 1) % 5 == 1 and plays the show-off
                    // animation unless this is the last stage.
                    if ((LevelDefinitions.instance.currentStage + 1)%5 == 1)
                    {
                        if (LevelDefinitions.instance.currentStage != LevelDefinitions.instance.stages.Count - 1)
                        {
                            LightmapController.instance.ShowOffAnimStart();
                            ShootCamera.animation.Play("ShowOffAnimation");
                            NextStageAnimation.gameObject.active = true;
                            NextStageAnimation.SendMessage("ShowPanel", SendMessageOptions.DontRequireReceiver);
                            NextStageAnimation.animation.Play("NextLevelAnimation");
                            // The coroutine loads the stage once the animation ends or is skipped.
                            StartCoroutine(LoadNewStageCoroutine());
                        }
                        else
                        {
                            LoadNewStage();
                        }
                            // EndKick sets the state to Off and clears the scene, so no swipe is
                            // read while the animation runs.
                            EndKick();
                        
                    }
                    else
                    {
                        LoadStage(LevelDefinitions.instance.GetCurrentStage());
                    }
                    break;
                case StageType.Tutorial:
                    LoadStage(CurrentStage);
                    break;
                case StageType.Practice:
                    LoadStage(LevelDefinitions.instance.PracticeStage);
                    break;
                case StageType.SudenDeath:
                    LoadStage(LevelDefinitions.instance.GetTargetModeLevel(targetModeLevel));
                    break;
            }
        }
    }

    private void LoadNewStage()
    {
        // Loads whatever stage LevelDefinitions now points at.
        LoadStage(LevelDefinitions.instance.GetCurrentStage());
    }

    public void SkipAnimation()
    {
        // The flag ends the coroutine's wait loop; the animation is rewound straight away.
        animationSkip = true;
        instance.BreakShowOffAnimation();
    }

    private IEnumerator LoadNewStageCoroutine()
    {
        // Waits up to 5.2 seconds for the show-off animation, polling once per frame.
        TimerController.instance.Pause();
        animationSkip = false;
        float StartTime = Time.time;
        float AnimDuration = 5.2f;
        while (StartTime + AnimDuration > Time.time && !animationSkip)
        {
            // Holding the primary button skips the rest of the animation.
            if (Input.GetMouseButton(0))
                SkipAnimation();
            yield return new WaitForEndOfFrame();
        }
        animationSkip = false;
        LightmapController.instance.ShowOffAnimEnd();
        LoadStage(LevelDefinitions.instance.GetCurrentStage());
        // Only SudenDeath and TimeAttack resume the timer; in Classic it stays as it was paused.
        switch (ModeController.instance.gameType)
        {
            case GameType.Classic:
                break;
            case GameType.SudenDeath:
            case GameType.TimeAttack:
                TimerController.instance.Unpause();
                break;
        }
    }

    public void GoalAquired()
    {
        // Goes through instance, so the count lands on that component even when another one
        // receives the call.
        instance.tutorialGoalsWas++;
        // A lifetime goal count kept in PlayerPrefs under "ScoreTotal", so it survives restarts.
        int ScoreTotal = PlayerPrefs.GetInt("ScoreTotal", 0);
        ScoreTotal ++;
        PlayerPrefs.SetInt("ScoreTotal", ScoreTotal);
        AdditionalSecondShow.instance.ShowGoalPoints();
        // The 10 points are added only when the goal did not also hit a target.
        if(!AdditionalSecondShow.instance.targetHitted)
        UI.instance.AddPoints(10);
        instance.ShowNextButton1Delay();
    }

    public void StartGame()
    {
        // Starts at the stage LevelDefinitions currently points at.
        StartGame(LevelDefinitions.instance.GetCurrentStage());
    }

    public void StartGame(Stage stage)
    {
        // Reset before LoadStage so the first SudenDeath wave requests target-mode level 4.
        targetModeLevel = -1;
        LoadStage(stage);
        if (ModeController.instance.gameType == GameType.TimeAttack || ModeController.instance.gameType == GameType.SudenDeath )
        {
            // The timer is restarted only for timed modes outside the tutorial; other modes hide
            // it.
            if (CurrentStage.stageType != StageType.Tutorial && !GameController.instance.IsTutorial())
            {
                TimerController.instance.Restart();
                TimerController.instance.StartTimer();
            }
        }
        else
        {
            TimerController.instance.Hide();
        }


    }

    public void FingerCheckAnim()
    {
        // Shows the finger hint for the current tutorial step, but only while that step's next
        // button is inactive; FinishTouchRead hides all four again on release.
        if (instance.currentTutorialStage == TutorialStage.Tutorial1 && !GameController.instance.nextButton1.gameObject.active)
        {
            GameController.instance.finger1.SetActiveRecursively(true);
        }
        else if (instance.currentTutorialStage == TutorialStage.Tutorial2 && !GameController.instance.nextButton12.gameObject.active)
        {
            GameController.instance.finger2.SetActiveRecursively(true);
        }
        else if (instance.currentTutorialStage == TutorialStage.Tutorial3 && !GameController.instance.nextButton15.gameObject.active)
        {
            GameController.instance.finger3.SetActiveRecursively(true);
        }
        else if (instance.currentTutorialStage == TutorialStage.Tutorial4 && !GameController.instance.nextButton2.gameObject.active)
        {
            GameController.instance.finger4.SetActiveRecursively(true);
        }
    }

    public void LoadStage(Stage stage)
    {
        AdditionalSecondShow.instance.TargetHittedClear();
        // On the last stage the scores are updated and the scene is cleared instead of loading
        // another stage.
        if (LevelDefinitions.instance.currentStage == LevelDefinitions.instance.stages.Count - 1)
        {
            GameController.instance.UpdateScores();
            EndKick();
            return;
        }

        CurrentStage = stage;

        // The goalkeeper is shown or hidden per stage before GoalKeeperController is restarted at
        // the end of this method.
        if (stage.GoalKeeper)
        {
            GoalKeeperController.instance.goalKeeper.gameObject.SetActiveRecursively(true);
        }
        else
        {
            GoalKeeperController.instance.goalKeeper.gameObject.SetActiveRecursively(false);
        }

        // Tutorial steps 1 to 5 set up their own targets and skip the mode-based spawning below.
        if (instance.currentTutorialStage == TutorialStage.Tutorial1
            || instance.currentTutorialStage == TutorialStage.Tutorial2
            || instance.currentTutorialStage == TutorialStage.Tutorial3
            || instance.currentTutorialStage == TutorialStage.Tutorial4
            || instance.currentTutorialStage == TutorialStage.Tutorial5)
        {
            FingerCheckAnim();
            // Steps 1 and 4 play with no targets at all.
            if (instance.currentTutorialStage == TutorialStage.Tutorial1 || instance.currentTutorialStage == TutorialStage.Tutorial4)
            {
                foreach (var oldTarget in target)
                {
                    Destroy(oldTarget.gameObject);
                }
                target.Clear();
            }
            else if (instance.currentTutorialStage == TutorialStage.Tutorial2)
            {
                foreach (var oldTarget in target)
                {
                    Destroy(oldTarget.gameObject);
                }
                target.Clear();
                // Three targets are spawned from fixed slots, shifted -0.1, -0.3 and -0.5 on x and
                // scaled 2.5, 3 and 3.5 times scaleSize.
                target.Add(Instantiate(targetPrefab, LevelDefinitions.instance.targets[0].position + new Vector3(-0.1f, 0f, 0f), targetPrefab.rotation) as Transform);
                target.Add(Instantiate(targetPrefab, LevelDefinitions.instance.targets[2].position + new Vector3(-0.3f, 0f, 0f), targetPrefab.rotation) as Transform);
                target.Add(Instantiate(targetPrefab, LevelDefinitions.instance.targets[4].position + new Vector3(-0.5f, 0f, 0f), targetPrefab.rotation) as Transform);
                target[0].localScale = new Vector3(ModeController.instance.scaleSize * 2.5f, ModeController.instance.scaleSize * 2.5f, ModeController.instance.scaleSize * 2.5f);
                target[1].localScale = new Vector3(ModeController.instance.scaleSize * 3f, ModeController.instance.scaleSize * 3f, ModeController.instance.scaleSize * 3f);
                target[2].localScale = new Vector3(ModeController.instance.scaleSize * 3.5f, ModeController.instance.scaleSize * 3.5f, ModeController.instance.scaleSize * 3.5f);
            }
            else if (instance.currentTutorialStage == TutorialStage.Tutorial3)
            {
                foreach (var oldTarget in target)
                {
                    Destroy(oldTarget.gameObject);
                }
                target.Clear();
                // Same layout as step 2, from slots 11 to 13.
                target.Add(Instantiate(targetPrefab, LevelDefinitions.instance.targets[11].position + new Vector3(-0.1f, 0f, 0f), targetPrefab.rotation) as Transform);
                target.Add(Instantiate(targetPrefab, LevelDefinitions.instance.targets[12].position + new Vector3(-0.3f, 0f, 0f), targetPrefab.rotation) as Transform);
                target.Add(Instantiate(targetPrefab, LevelDefinitions.instance.targets[13].position + new Vector3(-0.5f, 0f, 0f), targetPrefab.rotation) as Transform);
                target[0].localScale = new Vector3(ModeController.instance.scaleSize * 2.5f, ModeController.instance.scaleSize * 2.5f, ModeController.instance.scaleSize * 2.5f);
                target[1].localScale = new Vector3(ModeController.instance.scaleSize * 3f, ModeController.instance.scaleSize * 3f, ModeController.instance.scaleSize * 3f);
                target[2].localScale = new Vector3(ModeController.instance.scaleSize * 3.5f, ModeController.instance.scaleSize * 3.5f, ModeController.instance.scaleSize * 3.5f);
            }
            else if (instance.currentTutorialStage == TutorialStage.Tutorial5)
            {
                // Step 5 spawns three random targets only when none are left, so targets survive
                // reloads until the list is emptied elsewhere.
                if (target.Count == 0)
                {
                    foreach (var oldTarget in target)
                    {
                        Destroy(oldTarget.gameObject);
                    }
                    target.Clear();
                    target.Add(Instantiate(targetPrefab, LevelDefinitions.instance.GetRandomTargetPosition().position + new Vector3(-0.1f, 0f, 0f), targetPrefab.rotation) as Transform);
                    target.Add(Instantiate(targetPrefab, LevelDefinitions.instance.GetRandomTargetPosition().position + new Vector3(-0.3f, 0f, 0f), targetPrefab.rotation) as Transform);
                    target.Add(Instantiate(targetPrefab, LevelDefinitions.instance.GetRandomTargetPosition().position + new Vector3(-0.5f, 0f, 0f), targetPrefab.rotation) as Transform);
                    target[0].localScale = new Vector3(ModeController.instance.scaleSize * 2.5f, ModeController.instance.scaleSize * 2.5f, ModeController.instance.scaleSize * 2.5f);
                    target[1].localScale = new Vector3(ModeController.instance.scaleSize * 3f, ModeController.instance.scaleSize * 3f, ModeController.instance.scaleSize * 3f);
                    target[2].localScale = new Vector3(ModeController.instance.scaleSize * 3.5f, ModeController.instance.scaleSize * 3.5f, ModeController.instance.scaleSize * 3.5f);
                }
            }
        }
        else
        {
            switch (ModeController.instance.gameType)
            {
                case GameType.SudenDeath:
                {
                    // A new SudenDeath wave starts only when every target is gone; otherwise the
                    // existing targets stay and the stage is simply reset below.
                    if (target.Count == 0)
                    {
                        // The level goes up before the move checks, so the third target starts
                        // moving from level 3, the second from 5 and the first from 7.
                        ModeController.instance.SudenDeathLevel ++;
                        target.Add(Instantiate(targetPrefab, LevelDefinitions.instance.GetRandomTargetPosition().position + new Vector3(-0.1f, 0f, 0f), targetPrefab.rotation) as Transform);
                        target.Add(Instantiate(targetPrefab, LevelDefinitions.instance.GetRandomTargetPosition().position + new Vector3(-0.3f, 0f, 0f), targetPrefab.rotation) as Transform);
                        target.Add(Instantiate(targetPrefab, LevelDefinitions.instance.GetRandomTargetPosition().position + new Vector3(-0.5f, 0f, 0f), targetPrefab.rotation) as Transform);
                        if (ModeController.instance.SudenDeathLevel >= 3)
                        {
                            target[2].GetComponent<Target>().StartMove();
                        }
                        if (ModeController.instance.SudenDeathLevel >= 5)
                        {
                            target[1].GetComponent<Target>().StartMove();
                        }
                        if (ModeController.instance.SudenDeathLevel >= 7)
                        {
                            target[0].GetComponent<Target>().StartMove();
                        }
                        // Steps the target-mode level by 5 and shows it in the UI.
                        targetModeLevel += 5;
                        UI.instance.SetStage(targetModeLevel);
                        // The recursive call sees three targets, so it skips spawning and does the
                        // camera, ball and controller reset itself; this call then only rescales
                        // the targets and returns.
                        LoadStage(LevelDefinitions.instance.GetTargetModeLevel(targetModeLevel));
                        target[0].localScale = new Vector3(ModeController.instance.scaleSize * 2.5f, ModeController.instance.scaleSize * 2.5f, ModeController.instance.scaleSize * 2.5f);
                        target[1].localScale = new Vector3(ModeController.instance.scaleSize * 3f, ModeController.instance.scaleSize * 3f, ModeController.instance.scaleSize * 3f);
                        target[2].localScale = new Vector3(ModeController.instance.scaleSize * 3.5f, ModeController.instance.scaleSize * 3.5f, ModeController.instance.scaleSize * 3.5f);
                        return;
                    }
                    break;
                }
                default:
                {
                    // Other modes replace all targets with a single one at the stage's
                    // TargetPosition.
                    if (target.Count > 0)
                    {
                        ClearTargets();
                    }
                    target.Add(Instantiate(targetPrefab, stage.TargetPosition, targetPrefab.rotation) as Transform);
                    target[0].localScale = new Vector3(ModeController.instance.scaleSize * 2.5f, ModeController.instance.scaleSize * 2.5f, ModeController.instance.scaleSize * 2.5f);
                    break;
                }
            }
        }

        // The camera is placed at the stage pose, pulled back along its forward axis by
        // AditionalDistance, then given back the stage height, so the pull-back changes only x and
        // z.
        ShootCamera.transform.position = stage.CameraPosition;
        ShootCamera.transform.rotation = stage.CameraRotation;
        ShootCamera.transform.position += -ShootCamera.transform.forward*stage.AditionalDistance;
        ShootCamera.transform.position = new Vector3(ShootCamera.transform.position.x,
                                                     stage.CameraPosition.y, ShootCamera.transform.position.z);


        // The state returns to waiting before the new ball exists; nothing reads it until Update
        // runs the next frame.
        kickState = KickState.WaitForKick;
        if (ball != null)
        {
            Destroy(ball.gameObject);
        }

        // The new ball is spawned one unit in front of the camera.
        Vector3 Pos = ShootCamera.transform.position + ShootCamera.transform.forward*1f;

        ball = Instantiate(ballPrefab, Pos, Quaternion.identity) as Transform;

        // The goalkeeper, guards and goal detection are reset for the new stage.
        GoalKeeperController.instance.Restart(stage);
        GuardsController.instance.Restart(stage.guardsAmount, stage.GuardsPosition, stage.emptyGuardSpaces, stage.TargetNumber);
        GoalCollider.instance.Restart();
    }

    public void ClearTargets()
    {
        // Every target's GameObject is destroyed before the list is emptied, so no scene object is
        // left without its list entry.
        foreach (var oldTarget in target)
        {
            Destroy(oldTarget.gameObject);
        }
        target.Clear();
    }

    private void ClearGame()
    {
        // Turns the goalkeeper off, removes all guards and puts the camera at stage 0's pose.
        GoalKeeperController.instance.Restart(false);
        GuardsController.instance.Restart(0, transform, new int[0], 0);
        ShootCamera.transform.position = LevelDefinitions.instance.stages[0].CameraPosition;
        ShootCamera.transform.rotation = LevelDefinitions.instance.stages[0].CameraRotation;
        ClearTargets();
    }

    private void Awake()
    {
    }

    public void EndKicking()
    {
        // Unlike EndKick, this stops input and flight without destroying the ball or clearing the
        // scene.
        kickState = KickState.Off;
    }

    private void Update()
    {
        // Off and any other state do nothing here; a press starts sampling, the release in the
        // same state finishes it, and Kick runs every frame until End reloads or stops.
        switch (kickState)
        {
            case KickState.WaitForKick:
                if (Input.GetMouseButtonDown(0))
                {
                    StartTouchRead();
                }
                break;
            case KickState.ReadTouch:
                ReadTouch();
                if (Input.GetMouseButtonUp(0))
                {
                    FinishTouchRead();
                }
                break;
            case KickState.Kick:
                Kick();
                break;
        }
    }
}

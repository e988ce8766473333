// The start, part one: builds the scene the first commit does not have, as the Unity player would
// load it before the first frame. Every object carries the components the scripts expect and the
// references they read; the art is blank placeholders (plain renderers, 1 s animation clips).
// Objects are made in the order in which the scripts must start: an object's components wake and
// start in the order they were added, so each script finds in Start the instances it reads.
// Public references left null at the end get a new child of their type, as a scene would have
// them filled (lists and arrays get empty ones, as Unity deserializes them).
using System.Collections.Generic;
using System.Reflection;
using UnityEngine;

/// <summary>
/// Holds what the built scene shares: the GUI camera, the root list that Find searches, the GUI
/// root and the button-cell counter. Build resets all of it before building, so a second Build
/// starts from nothing, and every helper below adds to the objects Build is in the middle of
/// making.
/// </summary>
public static class Scene
{
    // The GUI camera looks along +z from (0, 1000, -10), orthographic with a half height of 8
    // units: at 960 x 640 a unit is 40 pixels and the screen spans x -12..12, y 992..1008.
    public static Camera GuiCamera;

    // Every object built here, to find one by name whether it is active or not.
    public static readonly List<GameObject> Roots = new List<GameObject>();

    // The middle of the goal line at the height of a ball on the pitch. The shooting cameras stand
    // at that height too and look at it, so the ball, made one unit in front of the camera, lies
    // on the pitch, and a straight kick flies at the middle of the goal.
    public static readonly Vector3 GoalCentre = new Vector3(-30, 0.11f, 0);

    /// <summary>
    /// Parent of every panel, caption and GUI helper. Build sets it before any GUI object is made,
    /// and Px returns world points on its plane at y 1000.
    /// </summary>
    private static Transform gui;
    /// <summary>
    /// Index of the next grid cell Slot will try. It also counts the cells Slot skips and only ever
    /// grows, so buttons built later, on any panel, land in later cells; Build sets it back to 0.
    /// </summary>
    private static int slot;

    // References the scene leaves empty on purpose: null means something to these scripts.
    private static readonly string[] keepNull =
    {
        "PanelManager.previousPanel", "AdditionalSecondShow.goalPoints", "KickBall.ball",
        "Button.PanelToShow", "Button.OffRenderer", "Button.OnRenderer", "TextSetup.myCoButtons"
    };

    /// <summary>
    /// Names of the children made under LocalizedLogo in Build, one switched-off child with a
    /// renderer each, all created before the Languages component is added.
    /// </summary>
    private static readonly string[] languageCodes =
    {
        "EN", "PT", "ES", "IT", "FR", "DE", "SV", "KO", "JA", "CH", "PO", "RU", "VT", "GR", "NL", "UK"
    };

    private static readonly Color white = new Color(1, 1, 1), red = new Color(0.8f, 0, 0), blue = new Color(0, 0.2f, 0.8f),
        green = new Color(0, 0.6f, 0), yellow = new Color(1, 0.85f, 0), orange = new Color(1, 0.5f, 0), black = new Color(0, 0, 0);

    // Kit colours in the order of the Country enum.
    private static readonly Color[] shirts =
    {
        white, red, red, red, blue, blue, red, green, orange, white, white, red, red, yellow, yellow, blue
    };

    /// <summary>
    /// Paired with shirts by index: the shorts at position i go with the shirt at position i, and
    /// both arrays are copied into GameController's colour lists in that order.
    /// </summary>
    private static readonly Color[] shorts =
    {
        blue, white, white, white, white, white, blue, white, orange, black, red, green, white, blue, blue, white
    };

    // Empties the host world and builds the scene; the first Host.Step wakes and starts it.
    public static void Build()
    {
        Host.Reset();
        // Clearing Roots and the cell counter along with the host world means Find sees only the
        // new objects and the first button again gets the top-left cell.
        Roots.Clear();
        slot = 0;

        // The plug-in object is made first, so by the start-order rule its components wake and
        // start before every other script here. Program's rate event calls
        // PluginManagerScript.Instance.
        GameObject plugins = Make("Plugins", null, Vector3.zero);
        plugins.AddComponent<PluginManagerScript>();
        plugins.AddComponent<Dalnorio>();
        Sruginy store = plugins.AddComponent<Sruginy>();
        store.itunesID = "000000000";
        store.itunesLink = "https://apps.example/free-kick";
        store.rtasMailTitle = "Free Kick";
        store.gameCenterLeaderBoardID = 1;
        store.gameCenterGoalsLeaderBoardID = 2;

        // The GUI root sits 1000 units up. With the camera at local z -10 it looks from (0, 1000,
        // -10) and sees the band y 992 to 1008, far above the pitch, whose tallest objects here
        // reach about y 25.
        gui = Make("Gui", null, new Vector3(0, 1000, 0)).transform;
        GameObject guiCameraObject = Child(gui, "GuiCamera", new Vector3(0, 0, -10));
        // Camera.main looks for a camera with this tag. Program's touch event projects the
        // rate-dialog buttons through Camera.main, so they are hit through the GUI camera.
        guiCameraObject.tag = "MainCamera";
        GuiCamera = guiCameraObject.AddComponent<Camera>();
        GuiCamera.orthographic = true;
        // Px's division by 40 and its -12 and -8 offsets rest on this size and on the camera
        // standing at x 0 under the GUI root. Changing either moves every GUI element away from
        // the pixel it was placed at.
        GuiCamera.orthographicSize = 8;

        Make("TouchObserver", null, Vector3.zero).AddComponent<TouchObserver>();
        Make("DeviceDetector", null, Vector3.zero).AddComponent<DeviceDetector>();
        Make("TextController", null, Vector3.zero).AddComponent<TextController>();
        Localization localization = Make("Localization", null, Vector3.zero).AddComponent<Localization>();
        LocalizationsController texts = Make("LocalizationsController", null, Vector3.zero).AddComponent<LocalizationsController>();
        Make("GraphicsSelector", null, Vector3.zero).AddComponent<GraphicsSelector>();
        Make("ApplicationData", null, Vector3.zero).AddComponent<ApplicationData>().appVersion = "1.0";
        PanelManager panels = Make("PanelManager", null, Vector3.zero).AddComponent<PanelManager>();
        ButtonManager buttons = Make("ButtonManager", null, Vector3.zero).AddComponent<ButtonManager>();
        // Program's tap turns a button's collider centre into a mouse point through
        // InputCameras[0]. That must be the GUI camera, because every Button here lies on the GUI
        // plane.
        buttons.InputCameras = new List<Camera> { GuiCamera };
        UI ui = Make("UI", null, Vector3.zero).AddComponent<UI>();
        TimerController timer = Make("TimerController", null, Vector3.zero).AddComponent<TimerController>();
        GameObject soundsObject = Make("Sounds", null, Vector3.zero);
        // The AudioSource is added before Sounds, so it is already on the object when Sounds
        // wakes.
        soundsObject.AddComponent<AudioSource>();
        Sounds sounds = soundsObject.AddComponent<Sounds>();
        sounds.Strzal = new AudioClip { name = "kick" };
        sounds.Gol = new AudioClip { name = "goal" };
        sounds.Bu = new AudioClip { name = "boo" };

        // BuildStadium returns the ModeController whose Goal KickBall gets. BuildCameras finds
        // LevelDefinitions by name, and BuildPrefabs finds GuardsController and
        // AdditionalSecondShow by name, all of which BuildStadium makes, so none of these calls
        // can move before it.
        ModeController mode = BuildStadium();
        KickBall kick = Make("KickBall", null, Vector3.zero).AddComponent<KickBall>();
        kick.Goal = mode.Goal;
        BuildCameras(kick);
        BuildPrefabs(kick);

        // HighScores and GameCenterController are made here only to be passed on: BuildPanels
        // fills their panel, button and text fields.
        HighScores scores = Make("HighScores", null, Vector3.zero).AddComponent<HighScores>();
        GameCenterController leaderboards = Make("GameCenterController", null, Vector3.zero).AddComponent<GameCenterController>();
        BuildRateThisApp();
        EverythingManager everything = Make("EverythingManager", null, Vector3.zero).AddComponent<EverythingManager>();
        // Px(920, 40, -1) is world (11, 993, -1): the bottom-right corner of the 960 x 640 screen,
        // one unit nearer the GUI camera than the panels at z 0.
        Put(Look(Child(gui, "RedCross", Vector3.zero)).gameObject, Px(920, 40, -1)).AddComponent<RedCross>();
        Make("AdMob", null, Vector3.zero).AddComponent<AdvertisementManager>();
        Make("Cleaner", null, Vector3.zero).AddComponent<CleanerCon>();
        // Px(480, 560, 0.5) is world (0, 1006, 0.5), the top middle. The language children are
        // made and switched off before Languages is added, so they already exist when it wakes.
        GameObject logo = Put(Child(gui, "LocalizedLogo", Vector3.zero), Px(480, 560, 0.5f));
        foreach (string code in languageCodes)
        {
            Look(Child(logo.transform, code, Vector3.zero)).gameObject.active = false;
        }
        logo.AddComponent<Languages>();

        // GameController comes near the end of the start order. BuildPanels then assigns fields on
        // it and on every manager passed in, before any script has run.
        GameController game = Make("GameController", null, Vector3.zero).AddComponent<GameController>();
        BuildPanels(game, panels, localization, texts, ui, timer, mode, scores, leaderboards, everything);

        // Runs after all explicit wiring, so FillReferences sees only fields nothing above has
        // set. The true argument also reaches components on objects that are inactive.
        foreach (GameObject root in Roots.ToArray())
        {
            foreach (MonoBehaviour b in root.GetComponentsInChildren<MonoBehaviour>(true))
            {
                FillReferences(b);
            }
        }
        // Every panel is switched off except MainMenu, which matches the currentPanel BuildPanels
        // sets. SetActiveRecursively takes the panel's buttons and captions with it.
        foreach (Panel p in gui.GetComponentsInChildren<Panel>(true))
        {
            p.gameObject.SetActiveRecursively(p == game.MainMenu);
        }
        // The life balls, the level banner and the four finger hints are built active and are
        // switched off only now, after the reference pass above has walked them.
        foreach (Live live in ui.Lives)
        {
            live.gameObject.SetActiveRecursively(false);
        }
        kick.NextStageAnimation.gameObject.SetActiveRecursively(false);
        foreach (GameObject finger in new[] { game.finger1, game.finger2, game.finger3, game.finger4 })
        {
            finger.SetActiveRecursively(false);
        }
    }

    // The active object of that name under the built roots, else an inactive one, else null.
    public static GameObject Find(string name)
    {
        // Searches root by root in build order, and under each root in the order
        // GetComponentsInChildren returns. Names repeat (Menu, Title, Label), so the first active
        // match wins; with one panel active, that is usually the object on the shown panel. An
        // inactive match is kept only as a fallback.
        GameObject inactive = null;
        foreach (GameObject root in Roots)
        {
            foreach (Transform t in root.GetComponentsInChildren<Transform>(true))
            {
                if (string.Equals(t.name, name, System.StringComparison.OrdinalIgnoreCase))
                {
                    if (t.gameObject.active)
                    {
                        return t.gameObject;
                    }
                    inactive = inactive ?? t.gameObject;
                }
            }
        }
        return inactive;
    }

    // The active component of that type on an object of that name, else an inactive one, else null.
    public static T Find<T>(string name) where T : Component
    {
        // Same rule as Find, but only objects that carry a T count, and the name is compared
        // without case. So Program's "tap menu" finds a Button named Menu and passes over a
        // caption of that name. A miss returns null, and tap then tries the name as a label text.
        T inactive = null;
        foreach (GameObject root in Roots)
        {
            foreach (T c in root.GetComponentsInChildren<T>(true))
            {
                if (string.Equals(c.name, name, System.StringComparison.OrdinalIgnoreCase))
                {
                    if (c.gameObject.active)
                    {
                        return c;
                    }
                    inactive = inactive ?? c;
                }
            }
        }
        return inactive;
    }

    // ------------------------------------------------------------------ the stadium

    private static ModeController BuildStadium()
    {
        // The two level scripts come first among the stadium objects. Their lists are all filled
        // in below, before any script starts.
        LevelDefinitions levels = Make("LevelDefinitions", null, Vector3.zero).AddComponent<LevelDefinitions>();
        ModeController mode = Make("ModeController", null, Vector3.zero).AddComponent<ModeController>();
        mode.scaleSize = 1;

        // The goal: 7.32 x 2.44 on the line x = -30; the trigger sits just behind the line.
        Vector3 line = new Vector3(GoalCentre.x, 0, 0);
        // The posts are centred at height 1.22 with height 2.44, so they reach from the ground to
        // the crossbar. At z ±3.66 they are 0.12 thick, which puts their outer edges at ±3.72; the
        // 7.44 crossbar spans exactly that.
        mode.Goal = Make("Goal", null, line).transform;
        Look(Part(mode.Goal, "LeftPost", new Vector3(0, 1.22f, -3.66f), new Vector3(0.12f, 2.44f, 0.12f)));
        Look(Part(mode.Goal, "RightPost", new Vector3(0, 1.22f, 3.66f), new Vector3(0.12f, 2.44f, 0.12f)));
        Look(Part(mode.Goal, "Crossbar", new Vector3(0, 2.44f, 0), new Vector3(0.12f, 0.12f, 7.44f)));
        mode.GoalColliders = Make("GoalColliders", null, line).transform;
        // Local x -1 with depth 1.6 spans 0.2 to 1.8 units behind the line (world x -30.2 to
        // -31.8), covering the full 7.32 x 2.44 mouth.
        GameObject trigger = Part(mode.GoalColliders, "GoalCollider", new Vector3(-1, 1.22f, 0), new Vector3(1.6f, 2.44f, 7.32f));
        trigger.AddComponent<BoxCollider>().isTrigger = true;
        trigger.AddComponent<GoalCollider>();
        mode.TargetGoalCollider = Make("TargetGoalCollider", null, line).transform;

        // 15 target spots in the goal mouth: 0-4 high, 5-9 middle, 10-14 low, left to right.
        mode.TargetPoints = Make("TargetPoints", null, line).transform;
        // Index i gives row i / 5 and column i % 5. For example, i = 7 gives height 1.2 and z -2.8
        // + 1.4 * 2 = 0, the middle of the goal. The columns run from -2.8 to 2.8, inside the
        // posts. Local x 0.3 puts each spot at world x -29.7, on the shooter's side of the line.
        levels.targets = new List<Transform>();
        float[] heights = { 1.9f, 1.2f, 0.45f };
        for (int i = 0; i < 15; i++)
        {
            levels.targets.Add(Child(mode.TargetPoints, "TargetSpot" + i, new Vector3(0.3f, heights[i / 5], -2.8f + 1.4f * (i % 5))).transform);
        }

        // 12 shooting spots 17 to 23 m out, each camera looking at the middle of the goal; its
        // wall 9.15 m from the ball and its keeper on the line, both facing the shooter.
        float[,] spots = { { -10, 0 }, { -11, -6 }, { -11, 6 }, { -9, -8 }, { -9, 8 }, { -12, -3 }, { -12, 3 }, { -8, 0 }, { -8, -5 }, { -8, 5 }, { -7, 0 }, { -13, 0 } };
        // Three holder roots, each with one child per spot. The lists share the index, so
        // cameraPositions[i], guardsPositions[i] and goalKeeperPositions[i] belong to the same
        // spot.
        Transform cameras = Make("CameraPositions", null, Vector3.zero).transform;
        Transform walls = Make("GuardsPositions", null, Vector3.zero).transform;
        Transform keepers = Make("GoalKeeperPositions", null, Vector3.zero).transform;
        levels.cameraPositions = new List<Transform>();
        levels.guardsPositions = new List<Transform>();
        levels.goalKeeperPositions = new List<Transform>();
        for (int i = 0; i < 12; i++)
        {
            // Worked example, spot 1 at (-11, -6): the direction to the goal is (-19, 0, 6) with
            // length 19.92, so toGoal ≈ (-0.954, 0, 0.301), and the wall stands at ≈ (-20.68, 0,
            // -2.94), 10.15 units from the camera.
            Vector3 camera = new Vector3(spots[i, 0], GoalCentre.y, spots[i, 1]);
            Vector3 toGoal = (GoalCentre - camera).normalized;
            Transform c = Make("CameraPosition" + i, cameras, camera).transform;
            c.rotation = Quaternion.LookRotation(toGoal);
            Vector3 wall = camera + toGoal * 10.15f;
            Transform w = Make("GuardsPosition" + i, walls, new Vector3(wall.x, 0, wall.z)).transform;
            // The wall's rotation is the reverse of toGoal with the height part dropped, so it
            // stands upright facing the spot. The keeper below copies this rotation.
            w.rotation = Quaternion.LookRotation(new Vector3(-toGoal.x, 0, -toGoal.z));
            // The keeper stands 0.4 units in front of the line (x -29.6), shifted toward the
            // shooter's side by 8% of the spot's z. For a spot at z -6 that is z -0.48; for the
            // three spots on the centre line it is 0.
            Transform k = Make("GoalKeeperPosition" + i, keepers, new Vector3(GoalCentre.x + 0.4f, 0, camera.z * 0.08f)).transform;
            k.rotation = w.rotation;
            levels.cameraPositions.Add(c);
            levels.guardsPositions.Add(w);
            levels.goalKeeperPositions.Add(k);
        }
        // Twelve more positions in a row at x -24, from z -5.5 to 5.5, one unit apart. They are
        // not tied to the shooting spots.
        Transform extra = Make("AdditionalGuardsPositions", null, Vector3.zero).transform;
        levels.additionalGuardsPositions = new List<Transform>();
        for (int i = 0; i < 12; i++)
        {
            levels.additionalGuardsPositions.Add(Make("AdditionalGuardsPosition" + i, extra, new Vector3(-24, 0, -5.5f + i)).transform);
        }

        // The keeper starts on goalKeeperPositions[0], world (-29.6, 0, 0). The three Clips calls
        // add to the one Animation component, each group with its own clip length.
        GameObject keeper = Part(null, "GoalKeeper", levels.goalKeeperPositions[0].position, new Vector3(0.6f, 1.9f, 0.4f));
        Look(keeper);
        Clips(keeper, 2, "idle1", "idle2", "idle3");
        Clips(keeper, 1.2f, "rzutLewo1", "rzutPrawo1");
        Clips(keeper, 0.8f, "rekaLewo", "rekaPrawo", "rekaGora");
        Make("GoalKeeperController", null, Vector3.zero).AddComponent<GoalKeeperController>().goalKeeper = keeper.transform;
        Make("GuardsController", null, Vector3.zero).AddComponent<GuardsController>();

        // 24 floodlights round the pitch, the crowd in four stands, four advert boards.
        LightmapController lights = Make("LightmapController", null, Vector3.zero).AddComponent<LightmapController>();
        lights.Reflectors = new List<Light>();
        // The reflectors lie on an ellipse centred at x -15, 25 units up. For example, i = 0 is at
        // (30, 25, 0) and i = 6 (a quarter turn) at (-15, 25, 35).
        for (int i = 0; i < 24; i++)
        {
            double angle = i * System.Math.PI * 2 / 24;
            GameObject reflector = Make("Reflector" + i, lights.transform, new Vector3(-15 + 45 * (float)System.Math.Cos(angle), 25, 35 * (float)System.Math.Sin(angle)));
            lights.Reflectors.Add(reflector.AddComponent<Light>());
            reflector.AddComponent<LensFlare>();
        }
        lights.TargetLight1 = Make("TargetLight1", lights.transform, new Vector3(GoalCentre.x, 0, -2)).transform;
        lights.TargetLight2 = Make("TargetLight2", lights.transform, new Vector3(GoalCentre.x, 0, 2)).transform;

        KibiceAnimation crowd = Make("Crowd", null, Vector3.zero).AddComponent<KibiceAnimation>();
        crowd.FrameDelay = 0.2f;
        crowd.Publicznosc = new List<Renderer>();
        crowd.Frames = new List<Material>();
        Vector3[] stands = { new Vector3(-15, 5, 40), new Vector3(40, 5, 0), new Vector3(-15, 5, -40), new Vector3(-70, 5, 0) };
        // Even stands are long in x and stand at z ±40; odd ones are long in z and stand at x 40
        // and -70. Each stand adds one renderer and one frame material to the crowd.
        for (int i = 0; i < 4; i++)
        {
            Vector3 size = i % 2 == 0 ? new Vector3(80, 10, 4) : new Vector3(4, 10, 60);
            crowd.Publicznosc.Add(Look(Part(crowd.transform, "Stand" + i, stands[i], size)));
            crowd.Frames.Add(new Material { name = "CrowdFrame" + i });
        }

        LoadStadionAdvertise adverts = Make("Adverts", null, Vector3.zero).AddComponent<LoadStadionAdvertise>();
        adverts.materialsToSetup = new List<Renderer>();
        for (int i = 0; i < 4; i++)
        {
            // The boards stand at x -34, just behind the goal, at z -12, -4, 4 and 12. Each gets
            // its own mesh whose only data is four UV points spanning u 0 to 1 and v 0 to 0.25.
            // LoadStadionAdvertise receives their renderers.
            GameObject board = Part(adverts.transform, "AdvertBoard" + i, new Vector3(GoalCentre.x - 4, 0.5f, -12 + 8 * i), new Vector3(0.2f, 1, 7));
            Mesh mesh = new Mesh { name = "AdvertBoard" };
            mesh.uv = new[] { new Vector2(0, 0), new Vector2(1, 0), new Vector2(0, 0.25f), new Vector2(1, 0.25f) };
            board.AddComponent<MeshFilter>().sharedMesh = mesh;
            adverts.materialsToSetup.Add(Look(board));
        }

        // The pop-up spawner stands at (-29, 3, 0), one unit in front of the goal line and three
        // up.
        AdditionalSecondShow popups = Make("AdditionalSecondShow", null, new Vector3(GoalCentre.x + 1, 3, 0)).AddComponent<AdditionalSecondShow>();
        popups.secColor = yellow;
        return mode;
    }

    private static void BuildCameras(KickBall kick)
    {
        // LevelDefinitions is not passed in, so it is found by name. The shooting camera starts on
        // spot 0, world (-10, 0.11, 0), looking along -x at GoalCentre.
        LevelDefinitions levels = Find<LevelDefinitions>("LevelDefinitions");
        GameObject shoot = Make("ShootCamera", null, levels.cameraPositions[0].position);
        shoot.transform.rotation = levels.cameraPositions[0].rotation;
        kick.Kamera = shoot.AddComponent<Camera>();
        Clips(shoot, 5, "ShowOffAnimation");
        shoot.AddComponent<CameraFix>();
        kick.ShootCamera = shoot.transform;

        // The menu's camera turns round the pitch; at a start it flies to the shooting spot.
        CameraRotator rotator = Make("CameraRotator", null, new Vector3(-15, 0, 0)).AddComponent<CameraRotator>();
        rotator.RotatePerSecond = 0.2f;
        // Child keeps the rotator's rotation, so the menu camera sits at world (-15, 8, 25) before
        // any turn and faces the rotator's centre.
        GameObject menuCamera = Child(rotator.transform, "MenuCamera", new Vector3(0, 8, 25));
        menuCamera.AddComponent<Camera>();
        menuCamera.transform.LookAt(rotator.transform);
        rotator.Camera = menuCamera.transform;
        // A 0.22 ball centred at height 0.11 rests on the ground at y 0, four units nearer the
        // goal than the rotator's centre.
        rotator.Ball = Look(Part(null, "MenuBall", new Vector3(-19, 0.11f, 0), Vector3.one * 0.22f)).transform;
        rotator.AnimationPoint1 = Make("AnimationPoint1", null, new Vector3(-22, 6, 10)).transform;
        rotator.AnimationPoint1.LookAt(GoalCentre);
        // The second point copies the shooting camera's pose, so a flight that ends there leaves
        // the view where ShootCamera stands.
        rotator.AnimationPoint2 = Make("AnimationPoint2", null, shoot.transform.position).transform;
        rotator.AnimationPoint2.rotation = shoot.transform.rotation;

        // The level banner the show-off animation brings in.
        GameObject banner = Put(Look(Child(gui, "NextStageAnimation", Vector3.zero)).gameObject, Px(480, 420, -0.5f));
        kick.NextStageAnimation = banner.AddComponent<SpriteText>();
        Clips(banner, 2, "NextLevelAnimation");
        Setup(banner, Text.Custom, CustomText.LevelPlusNumber, MyFont.SoccerBigRed);
    }

    // Prefabs never run: the game copies them into the scene with Instantiate.
    private static void BuildPrefabs(KickBall kick)
    {
        // Every prefab is parked at y -50, under the pitch and far from the GUI band, and is
        // handed to Host.MakePrefab through Prefab.
        GameObject ball = Part(null, "Ball", new Vector3(0, -50, 0), Vector3.one * 0.22f);
        ball.layer = 22;
        Look(ball);
        Child(ball.transform, "Trail", Vector3.zero).AddComponent<TrailRenderer>().enabled = false;
        ball.AddComponent<SphereCollider>();
        Rigidbody body = ball.AddComponent<Rigidbody>();
        // FreezeAll locks the body's position and rotation on the prefab.
        body.constraints = RigidbodyConstraints.FreezeAll;
        ball.AddComponent<ConstantForce>();
        ball.AddComponent<BallScriptTest>();
        kick.ballPrefab = Prefab(ball).transform;

        GameObject target = Part(null, "Target", new Vector3(0, -50, 0), Vector3.one);
        Look(target);
        BoxCollider area = target.AddComponent<BoxCollider>();
        // At scale one, the target's trigger is 0.1 deep along x and 0.3 by 0.3 across the goal
        // plane.
        area.size = new Vector3(0.1f, 0.3f, 0.3f);
        area.isTrigger = true;
        target.AddComponent<Target>();
        kick.targetPrefab = Prefab(target).transform;

        GameObject guard = Part(null, "Guard", new Vector3(0, -50, 0), new Vector3(0.5f, 1.8f, 0.3f));
        Look(guard);
        Clips(guard, 2, "idle1", "idle2", "idle3");
        Clips(guard, 0.8f, "jump");
        Find<GuardsController>("GuardsController").GuardPrefab = Prefab(guard).transform;

        AdditionalSecondShow popups = Find<AdditionalSecondShow>("AdditionalSecondShow");
        GameObject seconds = Look(Part(null, "SecondsPopup", new Vector3(0, -50, 0), Vector3.one)).gameObject;
        seconds.AddComponent<SpriteText>();
        popups.SecondsPrefab = Prefab(seconds).transform;
        GameObject points = Look(Part(null, "GoalPoints", new Vector3(0, -50, 0), Vector3.one)).gameObject;
        // The goal pop-up carries a fixed "+10", while the seconds pop-up's SpriteText is left as
        // AddComponent makes it.
        points.AddComponent<SpriteText>().text = "+10";
        popups.goalPrefab = Prefab(points).transform;
    }

    // ------------------------------------------------------------------ the rate-this-app dialog

    private static void BuildRateThisApp()
    {
        // At local (0, 0, -2) the dialog sits at world (0, 1000, -2), two units nearer the GUI
        // camera than the panels.
        GameObject dialog = Child(gui, "RateThisApp", new Vector3(0, 0, -2));
        RateThisApp rate = dialog.AddComponent<RateThisApp>();
        rate.visibleLocalPosition = Vector3.zero;
        // The boards are created at this offset: world y 1020, above the y 992 to 1008 band the
        // GUI camera sees.
        rate.invisibleLocalPosition = new Vector3(0, 20, 0);
        RTAStranslation translation = dialog.AddComponent<RTAStranslation>();
        // Nineteen slots, one for each text name in the array below.
        translation.fonts = new exSpriteFont[19];

        // Board reads RateThisApp and its invisibleLocalPosition from the dialog, so it must come
        // after both are set. The first board sits at z 0 and the two others 0.5 nearer the
        // camera.
        rate.doYouLikeBoard = Board(dialog, "DoYouLikeBoard", 0);
        // Button positions are local units on their board. For example, CloseRateThisApp at (7, 4)
        // lies toward the board's top right.
        rate.iLikeThisApp = Observer(rate.doYouLikeBoard, "ILikeThisApp", -4, -3);
        rate.thereIsAProblem = Observer(rate.doYouLikeBoard, "ThereIsAProblem", 4, -3);
        rate.closeRateThisApp = Observer(rate.doYouLikeBoard, "CloseRateThisApp", 7, 4);
        rate.independentDeveloperBoard = Board(dialog, "IndependentDeveloperBoard", -0.5f);
        rate.iUnderstand = Observer(rate.independentDeveloperBoard, "IUnderstand", 4, -5);
        rate.independentDevBack = Observer(rate.independentDeveloperBoard, "IndependentDevBack", -4, -5);
        rate.thankYouBoard = Board(dialog, "ThankYouBoard", -0.5f);
        rate.rateApp = Observer(rate.thankYouBoard, "RateApp", 2, -1.5f);
        rate.thankYouBack = Observer(rate.thankYouBoard, "ThankYouBack", -2, -1.5f);

        // The dialog's texts, in the order of RTAStranslation's slots.
        string[] slots =
        {
            "do_you_like", "i_like", "there_is_problem", "i_am_independent_developer", "francais", "english",
            "espanol", "portugues", "italiano", "deutsch", "if_you_can_write", "thxs_for", "ok_understand", "back",
            "thank_you", "your", "star_5", "rating_will_keep", "leave_a_review"
        };
        for (int i = 0; i < slots.Length; i++)
        {
            // Slots 0 to 2 go on the first board; 3 to 10, 12 and 13 on the developer board; 11
            // and 14 to 18 on the thank-you board. The height is 5 - 0.6 * (i % 8), so slot 10
            // sits at 3.8, and every text sits 0.05 in front of its board.
            BoardsSlider board = i < 3 ? rate.doYouLikeBoard : i < 11 || i == 12 || i == 13 ? rate.independentDeveloperBoard : rate.thankYouBoard;
            translation.fonts[i] = Child(board.transform, slots[i], new Vector3(0, 5 - 0.6f * (i % 8), -0.05f)).AddComponent<exSpriteFont>();
        }
    }

    private static BoardsSlider Board(GameObject dialog, string name, float z)
    {
        // The board is placed under the dialog at the hidden offset plus its own z, so it starts
        // out of view.
        GameObject board = Look(Part(dialog.transform, name, dialog.GetComponent<RateThisApp>().invisibleLocalPosition + new Vector3(0, 0, z), Vector3.one)).gameObject;
        return board.AddComponent<BoardsSlider>();
    }

    private static ButtonObserver Observer(BoardsSlider board, string name, float x, float y)
    {
        // Each button is 0.1 in front of its board and gets a trigger collider, a GuiButton and
        // the ButtonObserver that Program's touch event looks up by name.
        GameObject go = Look(Child(board.transform, name, new Vector3(x, y, -0.1f))).gameObject;
        go.AddComponent<BoxCollider>().isTrigger = true;
        go.AddComponent<GuiButton>();
        return go.AddComponent<ButtonObserver>();
    }

    // ------------------------------------------------------------------ the menus and the game's display

    private static void BuildPanels(GameController game, PanelManager panels, Localization localization, LocalizationsController texts,
        UI ui, TimerController timer, ModeController mode, HighScores scores, GameCenterController leaderboards, EverythingManager everything)
    {
        // Every panel is an empty child of the GUI root at its origin. What each panel shows comes
        // from the buttons and captions added below.
        game.MainMenu = MakePanel("MainMenu");
        game.NewGamePanel = MakePanel("NewGamePanel");
        game.ChooseType = MakePanel("ChooseType");
        game.UIPanel = MakePanel("UIPanel");
        Panel pause = MakePanel("PausePanel");
        game.GameOver = MakePanel("GameOver");
        game.TutorialPanel1 = MakePanel("TutorialPanel1");
        game.TutorialPanel12 = MakePanel("TutorialPanel12");
        game.TutorialPanel15 = MakePanel("TutorialPanel15");
        game.TutorialPanel2 = MakePanel("TutorialPanel2");
        game.TutorialPanel25 = MakePanel("TutorialPanel25");
        game.TutorialPanel3 = MakePanel("TutorialPanel3");
        scores.HighScoresPanel = MakePanel("HighScoresPanel");
        game.OptionsPanel = MakePanel("OptionsPanel");
        // The starting panel, matching the one Build leaves active.
        panels.currentPanel = game.MainMenu;

        // MainMenu. The title and the settings button move up and down with the ad banner.
        Panel p = game.MainMenu;
        everything.title = Look(Part(p.transform, "Title", new Vector3(0, -0.566952f, 0.5f), new Vector3(8, 1.5f, 1))).gameObject;
        // This is the first Slot call in Build, so Play takes cell 0 at Px(30, 608) = (-11.25,
        // 1007.2, 0), and the next MainMenu buttons take cells 1 to 4 along the top row.
        game.StarGameButton = MakeButton(p, "Play", Slot(), Text.Play, game.NewGamePanel);
        // Label finds the button's child named Label, so LocalizationsController gets the
        // SpriteText of that label, not the button.
        texts.MainMenu2 = Label(game.StarGameButton);
        texts.MainMenu3 = Label(MakeButton(p, "HighScores", Slot(), Text.HighScores, scores.HighScoresPanel));
        leaderboards.ShowGameCenter = MakeButton(p, "Leaderboard", Slot(), Text.Custom, null, CustomText.GameCenter);
        game.Restore = MakeButton(p, "Restore", Slot(), Text.Custom, null, CustomText.Restore);
        game.MoreFreeGames1 = MakeButton(p, "MoreGames", Slot(), Text.MoreGames);
        texts.MainMenu1 = Label(game.MoreFreeGames1);
        everything.settings = Child(p.transform, "Settings", new Vector3(0, 0.6909629f, 0));
        // Options is placed at the Settings object's own world position rather than in a grid
        // cell.
        MakeButton(everything.settings.transform, "Options", everything.settings.transform.position, Text.Options, game.OptionsPanel);

        // NewGamePanel: the game types, the countries of the shooter and of the defender.
        p = game.NewGamePanel;
        texts.NewGame1 = Caption(p, "Title", 480, 600, Text.NewGame, MyFont.SoccerBigRed);
        game.PlayClassic = MakeButton(p, "Classic", Slot(), Text.ClassicType);
        game.PlayTimeAttack = MakeButton(p, "TimeAttack", Slot(), Text.TimeAttackType);
        game.PlaySudenDeath = MakeButton(p, "TargetMode", Slot(), Text.SudenDeathType);
        game.PlayPractice = MakeButton(p, "Practice", Slot(), Text.PracticeType);
        texts.NewGame2 = Label(MakeButton(p, "Menu", Slot(), Text.Menu, game.MainMenu));
        game.ChangeShooterButton = MakeButton(p, "Shooter", Slot(), Text.Player);
        texts.NewGame4 = Label(game.ChangeShooterButton);
        game.ChangeDeffenderButton = MakeButton(p, "Defender", Slot(), Text.Computer);
        texts.NewGame5 = Label(game.ChangeDeffenderButton);
        texts.NewGame6 = Caption(p, "TapToChange1", 300, 560, Text.TapToChange, MyFont.SoccerSmallBlack);
        texts.NewGame7 = Caption(p, "TapToChange2", 660, 560, Text.TapToChange, MyFont.SoccerSmallBlack);
        // Px(300, 500, 0) and Px(660, 500, 0) are world (-4.5, 1004.5, 0) and (4.5, 1004.5, 0),
        // under the two tap-to-change captions.
        game.ShooterFlagposition = Put(Child(p.transform, "ShooterFlag", Vector3.zero), Px(300, 500, 0)).transform;
        game.DeffenderFlagposition = Put(Child(p.transform, "DefenderFlag", Vector3.zero), Px(660, 500, 0)).transform;
        game.FlagsPrefabs = new List<Transform>();
        // The keeper wears the defender's first kit, the wall's guards the second.
        game.DeffenderShirt = Find("GoalKeeper").renderer.sharedMaterial;
        game.DeffenderShirt2 = Find<GuardsController>("GuardsController").GuardPrefab.renderer.sharedMaterial;
        game.ShirtsColor = new List<Color>(shirts);
        game.ShortsColor = new List<Color>(shorts);
        // GameController needs a public field named after each Country value. GetField would
        // otherwise return null and SetValue would throw, stopping the build. FlagsPrefabs grows
        // in the same enum order as the colour lists.
        foreach (Country country in System.Enum.GetValues(typeof(Country)))
        {
            typeof(GameController).GetField(country.ToString()).SetValue(game, MakeButton(p, country.ToString(), Slot(), Text.Points, null, CustomText.None, false));
            game.FlagsPrefabs.Add(Prefab(Look(Part(null, "Flag_" + country, Vector3.zero, new Vector3(1, 0.6f, 0.05f))).gameObject).transform);
        }

        // ChooseType: the modes; Fun (Endless) is hidden in Practice.
        p = game.ChooseType;
        Caption(p, "Title", 480, 600, Text.NewGame, MyFont.SoccerBigRed);
        game.PlayNormal = MakeButton(p, "Normal", Slot(), Text.NormalMode);
        game.PlayKids = MakeButton(p, "Kids", Slot(), Text.KidsMode);
        game.PlayEndless = MakeButton(p, "Fun", Slot(), Text.FunMode);
        game.PlayBaby = MakeButton(p, "Baby", Slot(), Text.BabyMode);
        game.PlayDeluxe = MakeButton(p, "Deluxe", Slot(), Text.DeluxeMode);
        MakeButton(p, "Back", Slot(), Text.Menu, game.NewGamePanel);
        // The ChooseType panel's ButtonOFf gets both the Fun button and the object of its label.
        ButtonOFf funOnly = p.gameObject.AddComponent<ButtonOFf>();
        funOnly.funModeButton = game.PlayEndless.gameObject;
        funOnly.textText = Label(game.PlayEndless).gameObject;

        // UIPanel: points, level, clock, the pause button and Practice's two set-up buttons.
        p = game.UIPanel;
        Caption(p, "PointsCaption", 400, 600, Text.Points, MyFont.SoccerUI);
        ui.PointsText = Caption(p, "Points", 480, 600, Text.Custom, MyFont.SoccerPoints, false);
        // PositionA is the caption's own position 0.5 units (20 pixels at 960 x 640) lower, with
        // the scale cut to 0.8.
        UIPositioning place = ui.PointsText.gameObject.AddComponent<UIPositioning>();
        place.iPhone3GS = UIPositionEnum.A;
        place.PositionA = ui.PointsText.transform.localPosition + new Vector3(0, -0.5f, 0);
        place.ScaleA = new Vector3(0.8f, 0.8f, 1);
        ui.StageText = Caption(p, "Level", 560, 600, Text.Custom, MyFont.SoccerUI, false);
        timer.TimerText = Caption(p, "Clock", 880, 600, Text.Custom, MyFont.SoccerPoints, false);
        timer.TimerText.gameObject.AddComponent<SidePositioning>().position = ScreenPosition.right;
        game.PauseButton = MakeButton(p, "PauseButton", Slot(), Text.Pause, pause);
        mode.SwitchPositionButton = MakeButton(p, "NextSetup", Slot(), Text.Points, null, CustomText.None, false);
        mode.SwitchDeffenderButton = MakeButton(p, "PreviousSetup", Slot(), Text.Points, null, CustomText.None, false);

        // The life balls belong to no panel: UI shows and hides them.
        Transform lives = Child(gui, "Lives", Vector3.zero).transform;
        ui.Lives = new List<Live>();
        // The balls lie in a row at y 600 pixels, 40 pixels (one unit) apart: Live0 at world (4.5,
        // 1007, 0) and Live6 at (10.5, 1007, 0).
        for (int i = 0; i < 7; i++)
        {
            GameObject ball = Put(Look(Part(lives, "Live" + i, Vector3.zero, Vector3.one * 0.6f)).gameObject, Px(660 + 40 * i, 600, 0));
            ball.AddComponent<Rigidbody>().useGravity = false;
            ui.Lives.Add(ball.AddComponent<Live>());
        }

        // PausePanel: the Pause row, a column of buttons fitted to their labels at the left edge;
        // its fourth entry must be the tutorial button.
        p = pause;
        Caption(p, "Title", 480, 600, Text.Pause, MyFont.SoccerBigRed);
        CoButtons row = Child(p.transform, "Pause", Vector3.zero).AddComponent<CoButtons>();
        // The rows are 64 pixels apart: Resume at Px(80, 448, 0) = (-10, 1003.2, 0), and Tutorial
        // three rows lower at y 256 pixels.
        game.ResumeButton = RowButton(row, "Resume", 448, Text.Resume);
        game.ResumeButton.PreviousPanel = true;
        game.RestartButton = RowButton(row, "Restart", 384, Text.Restart);
        game.BackToMenu1 = RowButton(row, "Menu", 320, Text.Menu);
        game.Tutorial = RowButton(row, "Tutorial", 256, Text.Tutorial);

        // GameOver: the score, the name typed on the keyboard, play again and the menu.
        p = game.GameOver;
        texts.GameOver1 = Caption(p, "Title", 480, 600, Text.GameOver, MyFont.SoccerBigRed);
        texts.GameOver3 = Caption(p, "YourScoreCaption", 480, 560, Text.YourScore, MyFont.SoccerSmallBlack);
        texts.GameOver2 = Caption(p, "YourScore", 480, 530, Text.Custom, MyFont.SoccerPoints, true, CustomText.PointsValue);
        ui.BonusText = Caption(p, "Bonus", 480, 500, Text.Custom, MyFont.SoccerPoints, false);
        texts.GameOver8 = Caption(p, "YourHighScoreCaption", 480, 470, Text.YourHighScore, MyFont.SoccerSmallBlack);
        texts.GameOver9 = Caption(p, "YourHighScore", 480, 440, Text.Custom, MyFont.SoccerPoints, true, CustomText.YourHighScoreValue);
        texts.GameOver6 = Caption(p, "YourNameCaption", 480, 410, Text.YourName, MyFont.SoccerSmallBlack);
        game.PlayAgain = MakeButton(p, "PlayAgain", Slot(), Text.Restart);
        game.InputButton2 = MakeButton(p, "Name", Slot(), Text.Points, null, CustomText.None, false);
        // One SpriteText, 0.1 in front of the name button, is handed to four fields. A name typed
        // there is seen by all of them.
        game.InputName2 = Child(game.InputButton2.transform, "PlayerName", new Vector3(0, 0, -0.1f)).AddComponent<SpriteText>();
        game.InputName2.text = "PLAYER";
        game.NameToHighScores = game.InputName2;
        localization.PlayerName = game.InputName2;
        texts.PlayerName = game.InputName2;
        texts.GameOver7 = game.InputName2;
        game.CloseEndGameScreenButton = MakeButton(p, "Menu", Slot(), Text.Menu, game.MainMenu);
        texts.GameOver4 = Label(game.CloseEndGameScreenButton);
        game.MoreFreeGames3 = MakeButton(p, "MoreGames", Slot(), Text.MoreFreeGames);
        texts.GameOver5 = Label(game.MoreFreeGames3);

        // The six tutorial panels: a lesson, skip, menu, and the next button that a goal or a hit
        // brings in. KickBall reads each next button's panel three levels up.
        Tutorial(game.TutorialPanel1, Text.Custom, CustomText.Tutorial1, out game.Skip1, out game.BackToMenu2, out game.nextButTut1, out game.nextButton1, game.TutorialPanel12);
        Tutorial(game.TutorialPanel12, Text.Lesson2, CustomText.None, out game.Skip12, out game.BackToMenu3, out game.nextButTut12, out game.nextButton12, game.TutorialPanel15);
        Tutorial(game.TutorialPanel15, Text.Lesson3, CustomText.None, out game.Skip15, out game.BackToMenu4, out game.nextButTut15, out game.nextButton15, game.TutorialPanel2);
        Tutorial(game.TutorialPanel2, Text.Custom, CustomText.Tutorial2, out game.Skip2, out game.BackToMenu5, out game.nextButTut2, out game.nextButton2, game.TutorialPanel25);
        Tutorial(game.TutorialPanel25, Text.Custom, CustomText.TutorialAdditionalPoints, out game.Skip25, out game.BackToMenu6, out game.nextButTut25, out game.nextButton25, game.TutorialPanel3);
        Button noMenu;
        // The last panel gets a null nextPanel, so Tutorial makes no Menu button and noMenu stays
        // null. Label(null) then returns null for Tutorial32.
        Tutorial(game.TutorialPanel3, Text.Custom, CustomText.Tutorial3, out game.Skip3, out noMenu, out game.nextButTut3, out game.nextButton3, null);
        texts.Tutorial11 = LessonOf(game.TutorialPanel1);
        texts.Tutorial12 = Label(game.BackToMenu2);
        texts.Tutorial13 = Label(game.Skip1);
        texts.Tutorial21 = LessonOf(game.TutorialPanel2);
        texts.Tutorial22 = Label(game.BackToMenu5);
        texts.Tutorial23 = Label(game.Skip2);
        texts.Tutorial31 = LessonOf(game.TutorialPanel3);
        texts.Tutorial32 = Label(noMenu);
        texts.Tutorial33 = Label(game.Skip3);

        // The finger hints, one per early tutorial step, outside the panels.
        GameObject trail = Prefab(Look(Part(null, "FingerTrail", Vector3.zero, new Vector3(0.5f, 0.5f, 1))).gameObject);
        GameObject[] fingers = new GameObject[4];
        for (int i = 0; i < 4; i++)
        {
            fingers[i] = Put(Child(gui, "Finger" + (i + 1), Vector3.zero), Px(480, 200, -0.5f));
            Fingers hint = fingers[i].AddComponent<Fingers>();
            hint.prefFinger = trail;
            hint.movFinger = Look(Child(fingers[i].transform, "Hand", Vector3.zero)).gameObject;
        }
        game.finger1 = fingers[0];
        game.finger2 = fingers[1];
        game.finger3 = fingers[2];
        game.finger4 = fingers[3];

        // HighScoresPanel: a table per mode, the type shown with next and previous, the world rank.
        p = scores.HighScoresPanel;
        texts.HighScores1 = Caption(p, "Title", 480, 600, Text.HighScores, MyFont.SoccerBigRed);
        Caption(p, "Type", 480, 560, Text.Custom, MyFont.SoccerUI, true, CustomText.HighScoresSelected);
        scores.NormalScores = MakeButton(p, "NormalScores", Slot(), Text.NormalMode);
        scores.KidsScores = MakeButton(p, "KidsScores", Slot(), Text.KidsMode);
        scores.EndlessScores = MakeButton(p, "FunScores", Slot(), Text.FunMode);
        scores.NormalScores2 = MakeButton(p, "NormalScores2", Slot(), Text.NormalMode);
        scores.KidsScores2 = MakeButton(p, "KidsScores2", Slot(), Text.KidsMode);
        scores.EndlessScores2 = MakeButton(p, "FunScores2", Slot(), Text.FunMode);
        scores.NextMode = MakeButton(p, "NextType", Slot(), Text.Next);
        scores.PreviousMode = MakeButton(p, "PreviousType", Slot(), Text.Points, null, CustomText.None, false);
        leaderboards.ShowGameCenter2 = MakeButton(p, "Leaderboard", Slot(), Text.Custom, null, CustomText.GameCenter);
        texts.HighScores2 = Label(MakeButton(p, "Menu", Slot(), Text.Menu, game.MainMenu));
        game.MoreFreeGames2 = MakeButton(p, "MoreGames", Slot(), Text.MoreFreeGames);
        texts.HighScores3 = Label(game.MoreFreeGames2);
        // Each table is a child object with three localized captions. HighScoresSubPanels receives
        // the table objects themselves.
        HighScoresSubPanels tables = Child(p.transform, "Tables", Vector3.zero).AddComponent<HighScoresSubPanels>();
        tables.NormalPanel = Table(tables, "NormalTable", Text.NormalMode);
        tables.KidsPanel = Table(tables, "KidsTable", Text.KidsMode);
        tables.FunPanel = Table(tables, "FunTable", Text.FunMode);
        Caption(p, "WorldRankCaption", 420, 120, Text.Custom, MyFont.SoccerSmallBlack, true, CustomText.WorldRank);
        leaderboards.textWorldRank = Caption(p, "WorldRank", 540, 120, Text.Custom, MyFont.SoccerSmallBlack, true, CustomText.WorldRankValue);

        // OptionsPanel: the twelve language buttons and the player's name.
        p = game.OptionsPanel;
        texts.Options1 = Caption(p, "Title", 480, 600, Text.Options, MyFont.SoccerBigRed);
        texts.Options3 = Caption(p, "SoundsCaption", 480, 560, Text.Sounds, MyFont.SoccerSmallBlack);
        texts.Options4 = Caption(p, "MusicCaption", 480, 530, Text.Music, MyFont.SoccerSmallBlack);
        texts.Options5 = Caption(p, "LanguageCaption", 480, 500, Text.Language, MyFont.SoccerSmallBlack);
        // As with the countries, Localization needs a public field named after each Language
        // value, or GetField returns null and SetValue throws.
        foreach (Language language in System.Enum.GetValues(typeof(Language)))
        {
            typeof(Localization).GetField(language.ToString()).SetValue(localization, MakeButton(p, language.ToString(), Slot(), Text.Points, null, CustomText.None, false));
        }
        game.InputButton = MakeButton(p, "NameField", Slot(), Text.Points, null, CustomText.None, false);
        // Like InputName2 on GameOver: a SpriteText child 0.1 in front of the name button,
        // starting as PLAYER.
        game.InputName = Child(game.InputButton.transform, "PlayerName", new Vector3(0, 0, -0.1f)).AddComponent<SpriteText>();
        game.InputName.text = "PLAYER";
        MakeButton(p, "Menu", Slot(), Text.Menu, game.MainMenu);
    }

    /// <summary>
    /// Builds one panel's lesson caption, its Skip and Menu buttons, and a Next button nested Next,
    /// NextHolder, NextGroup under the panel. DontShowOnPanelShow sits on the group.
    /// </summary>
    private static void Tutorial(Panel panel, Text lesson, CustomText custom, out Button skip, out Button menu, out Button next, out Animation arrow, Panel nextPanel)
    {
        Caption(panel, "Lesson", 480, 600, lesson, MyFont.SoccerSmallBlack, true, custom);
        skip = MakeButton(panel, "Skip", Slot(), Text.Skip);
        menu = nextPanel == null ? null : MakeButton(panel, "Menu", Slot(), Text.Menu);
        GameObject group = Child(panel.transform, "NextGroup", Vector3.zero);
        group.AddComponent<DontShowOnPanelShow>();
        GameObject holder = Child(group.transform, "NextHolder", Vector3.zero);
        next = MakeButton(holder.transform, "Next", Slot(), Text.Next, nextPanel);
        // The arrow is the Next button's own Animation. Clips then finds this component and adds
        // ArrowAnimation to it instead of adding a second one.
        arrow = next.gameObject.AddComponent<Animation>();
        Clips(next.gameObject, 1, "ArrowAnimation");
    }

    private static SpriteText LessonOf(Panel panel)
    {
        // Finds the direct child named Lesson that Tutorial's Caption made.
        return panel.transform.Find("Lesson").GetComponent<SpriteText>();
    }

    private static GameObject Table(HighScoresSubPanels tables, string name, Text caption)
    {
        GameObject table = Child(tables.transform, name, Vector3.zero);
        Caption(table.transform, "Caption", 480, 520, caption, MyFont.SoccerSmallBlack, true, CustomText.None);
        Caption(table.transform, "Names", 420, 320, Text.Custom, MyFont.SoccerSmallBlack, true, CustomText.NamesTexts);
        Caption(table.transform, "Scores", 560, 320, Text.Custom, MyFont.SoccerSmallBlack, true, CustomText.ScoresTexts);
        return table;
    }

    // ------------------------------------------------------------------ building blocks

    private static Panel MakePanel(string name)
    {
        // Every panel is a direct child of the GUI root at its origin, which is what Build's
        // GetComponentsInChildren<Panel> walk relies on.
        return Child(gui, name, Vector3.zero).AddComponent<Panel>();
    }

    // A button at a world position: a 1 x 1 unit renderer with a collider, shrinking and growing
    // when pressed (animate), and a label that the panel's show fills in the current language.
    private static Button MakeButton(Component parent, string name, Vector3 position, Text text, Panel panelToShow = null,
        CustomText custom = CustomText.None, bool label = true)
    {
        // Child resets the local transform, so the button inherits its parent's scale. Put then
        // moves it to the world position and keeps the parent.
        GameObject go = Put(Look(Child(parent.transform, name, Vector3.zero)).gameObject, position);
        go.AddComponent<BoxCollider>();
        Button button = go.AddComponent<Button>();
        button.animate = true;
        button.PanelToShow = panelToShow;
        if (label)
        {
            // The child must be named Label: the Label helper here and Program's LabelOf and
            // Labelled find a label by being a SpriteText whose parent has a Button. At 0.9 by 0.5
            // and z -0.1 it sits within the 1 x 1 button, in front of it.
            Setup(Look(Part(go.transform, "Label", new Vector3(0, 0, -0.1f), new Vector3(0.9f, 0.5f, 1))).gameObject, text, custom, MyFont.SoccerUI);
        }
        return button;
    }

    // One entry of the Pause row: a background at the left edge, the button on it, the label
    // that fits the background to itself and reports to the row.
    private static Button RowButton(CoButtons row, string name, float y, Text text)
    {
        // The background is three units wide and the button inherits that scale. The label's 1/3 x
        // scale cancels it, so the label ends up one unit by 0.5 in world size.
        GameObject background = Put(Look(Part(row.transform, name + "Background", Vector3.zero, new Vector3(3, 1, 1))).gameObject, Px(80, y, 0));
        background.AddComponent<SidePositioning>().position = ScreenPosition.left;
        Button button = MakeButton(background.transform, name, background.transform.position, text, null, CustomText.None, false);
        GameObject label = Look(Part(button.transform, "Label", new Vector3(0, 0, -0.1f), new Vector3(1f / 3, 0.5f, 1))).gameObject;
        TextSetup setup = Setup(label, text, CustomText.None, MyFont.SoccerUI);
        setup.buttonMaxToLeft = true;
        setup.leftSpace = 0.05f;
        setup.rightSpace = 0.05f;
        setup.myCoButtons = row;
        // Each setup is added to its row's list as it is built, so the list order follows the
        // order of the RowButton calls.
        row.myCoButtons.Add(setup);
        return button;
    }

    private static SpriteText Caption(Component parent, string name, float x, float y, Text text, MyFont font, bool localized = true, CustomText custom = CustomText.None)
    {
        // A caption is 2 x 0.6 units, 80 x 24 pixels at 960 x 640, 0.1 in front of the GUI plane.
        GameObject go = Put(Look(Part(parent.transform, name, Vector3.zero, new Vector3(2, 0.6f, 1))).gameObject, Px(x, y, -0.1f));
        if (localized)
        {
            return Setup(go, text, custom, font).GetComponent<SpriteText>();
        }
        // An unlocalized caption gets only a bare SpriteText, with no TextSetup and no name text
        // from Setup.
        return go.AddComponent<SpriteText>();
    }

    private static TextSetup Setup(GameObject go, Text text, CustomText custom, MyFont font)
    {
        // The check reuses an existing SpriteText, as on the level banner, rather than adding a
        // second one.
        SpriteText sprite = go.GetComponent<SpriteText>() ?? go.AddComponent<SpriteText>();
        // Until a panel's show puts in the current language's text, the name stands in for it.
        string name = text == Text.Custom ? custom.ToString() : text.ToString();
        // A space goes in where a lowercase letter is followed by a capital or a digit.
        // TapToChange becomes TAP TO CHANGE and Tutorial1 becomes TUTORIAL 1, which lets Program's
        // tap find a button by a label such as "more games".
        sprite.text = System.Text.RegularExpressions.Regex.Replace(name, "(?<=[a-z])(?=[A-Z0-9])", " ").ToUpper();
        TextSetup setup = go.AddComponent<TextSetup>();
        setup.TextID = text;
        setup.CustomTextID = custom;
        setup.Font = font;
        return setup;
    }

    private static SpriteText Label(Button button)
    {
        // A null button gives a null label instead of an exception, as for the last tutorial's
        // missing Menu button.
        Transform label = button == null ? null : button.transform.Find("Label");
        return label == null ? null : label.GetComponent<SpriteText>();
    }

    // The next free place for a button: a grid of 60 x 64 pixel cells (16 x 10 at 960 x 640),
    // filled from the top left; no two buttons share a cell, and the middle of the lower screen,
    // where the swipes are, stays free.
    private static Vector3 Slot()
    {
        while (true)
        {
            // Sixteen columns per row, counted from the top. Slot 0 gives column 0, row 9, Px(30,
            // 608); slot 17 gives column 1, row 8, Px(90, 544).
            int column = slot % 16;
            int row = 9 - slot / 16;
            slot++;
            // Row goes negative at slot 160. Of those 160 cells, 56 are skipped, which leaves 104
            // for buttons.
            if (row < 0)
            {
                throw new System.InvalidOperationException("No room left for another button");
            }
            // The skipped block covers pixels x 240 to 720 and y 0 to 448, the area of Program's
            // sample swipes (for example, 480,120 to 480,376).
            if (row <= 6 && column >= 4 && column <= 11)
            {
                continue;
            }
            return Px(30 + 60 * column, 32 + 64 * row, 0);
        }
    }

    // A point on the GUI plane from default-screen pixels (960 x 640, from the bottom left).
    private static Vector3 Px(float x, float y, float z)
    {
        // For example, Px(480, 320, 0) is (0, 1000, 0), the screen's centre, and Px(0, 0, 0) is
        // (-12, 992, 0), its bottom-left corner.
        return new Vector3(x / 40 - 12, 1000 + y / 40 - 8, z);
    }

    private static GameObject Make(string name, Transform parent, Vector3 position)
    {
        // Only parentless objects go into Roots. Children are reached through their root by Find
        // and by Build's reference pass.
        GameObject go = new GameObject(name);
        if (parent == null)
        {
            Roots.Add(go);
        }
        else
        {
            go.transform.parent = parent;
        }
        // The position is set after parenting, so it is a world position in both cases.
        go.transform.position = position;
        return go;
    }

    private static GameObject Child(Transform parent, string name, Vector3 localPosition)
    {
        // Resetting the local transform makes the child take its parent's rotation and scale, as
        // the menu camera and the Pause row's buttons do.
        GameObject go = Make(name, parent, Vector3.zero);
        go.transform.localPosition = localPosition;
        go.transform.localRotation = Quaternion.identity;
        go.transform.localScale = Vector3.one;
        return go;
    }

    private static GameObject Put(GameObject go, Vector3 position)
    {
        go.transform.position = position;
        return go;
    }

    // A placeholder shape: at a local position under a parent (a world one without), sized by its scale.
    private static GameObject Part(Transform parent, string name, Vector3 position, Vector3 scale)
    {
        // Without a parent, position and scale are world values. Under a parent, both are local
        // and multiply with the parent's.
        GameObject go = parent == null ? Make(name, null, position) : Child(parent, name, position);
        go.transform.localScale = scale;
        return go;
    }

    private static Renderer Look(GameObject go)
    {
        MeshRenderer r = go.AddComponent<MeshRenderer>();
        // Each object gets its own named material, so one object's colour can change without
        // touching another's.
        r.sharedMaterial = new Material { name = go.name };
        return r;
    }

    private static void Clips(GameObject go, float length, params string[] names)
    {
        // An existing Animation is reused, so several Clips calls on one object, and the one after
        // Tutorial adds its own, all share a component.
        Animation animation = go.GetComponent<Animation>() ?? go.AddComponent<Animation>();
        foreach (string name in names)
        {
            animation.AddClip(new AnimationClip { length = length }, name);
        }
    }

    private static GameObject Prefab(GameObject root)
    {
        // Returns the same object, so the call can wrap a build expression and pass its transform
        // on.
        Host.MakePrefab(root);
        return root;
    }

    // Gives each public reference still null what the scene would have there.
    private static void FillReferences(MonoBehaviour b)
    {
        // Value-type fields are boxed and are never null, so they are skipped. The keepNull key
        // uses the declaring type, so an inherited field is listed under its base class. Without
        // Button.PanelToShow there, every button built without a panel would get a new child Panel
        // here.
        foreach (FieldInfo f in b.GetType().GetFields(BindingFlags.Public | BindingFlags.Instance))
        {
            if (f.GetValue(b) != null || f.IsInitOnly || System.Array.IndexOf(keepNull, f.DeclaringType.Name + "." + f.Name) >= 0)
            {
                continue;
            }
            System.Type t = f.FieldType;
            object value = null;
            // Arrays are tested first and get length zero; List<> fields get a new empty list of
            // their element type.
            if (t.IsArray)
            {
                value = System.Array.CreateInstance(t.GetElementType(), 0);
            }
            else if (t.IsGenericType && t.GetGenericTypeDefinition() == typeof(List<>))
            {
                value = System.Activator.CreateInstance(t);
            }
            else if (t == typeof(string))
            {
                value = "";
            }
            else if (t == typeof(GameObject))
            {
                // A GameObject, Transform or non-abstract Component field gets a new child of b
                // named after the field, carrying a component of the field's type where one is
                // needed.
                value = Child(b.transform, f.Name, Vector3.zero);
            }
            else if (t == typeof(Transform))
            {
                value = Child(b.transform, f.Name, Vector3.zero).transform;
            }
            else if (typeof(Component).IsAssignableFrom(t) && !t.IsAbstract)
            {
                value = Child(b.transform, f.Name, Vector3.zero).AddComponent(t);
            }
            else if (t == typeof(Material))
            {
                value = new Material { name = f.Name };
            }
            else if (t == typeof(AudioClip))
            {
                value = new AudioClip { name = f.Name };
            }
            // Any other type, and abstract component types, stays null.
            if (value != null)
            {
                f.SetValue(b, value);
            }
        }
    }
}

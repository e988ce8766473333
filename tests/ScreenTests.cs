// One test per screen and service, driven through the example's event lines.
using System.Collections.Generic;
using UnityEngine;
using Xunit;

/// <summary>
/// Screens are checked through what they show: SpriteText captions, PanelManager's current panel
/// and the heights of the rate dialog's boards.
/// </summary>
public class ScreenTests : GameTest
{
    private static string Shown(string parent, string child)
    {
        return Scene.Find(parent).transform.Find(child).GetComponent<SpriteText>().Text;
    }

    // A rate-dialog board's height: 0 shown, 20 hidden.
    private static float Board(string name)
    {
        // Tests allow half a unit around 0 and 20 because the board slides between the two
        // heights.
        return Scene.Find(name).transform.localPosition.y;
    }

    // A Kids Time Attack score, saved and reported, shows after picking Kids and stepping the type
    // twice; the leaderboard ranks it.
    [Fact]
    public void HighScoreScreen_ShowsTablesTypesAndWorldRank()
    {
        Launch();
        // The score goes straight into the Kids TimeAttack table before the screen is opened.
        HighScores.instance.AddScore(new Score(40, "KIM"), GameMode.Kids, GameType.TimeAttack);
        Do("tap HighScores");
        // The screen opens on the Normal table and Classic, with world rank 1.
        Assert.True(Scene.Find("NormalTable").active);
        Assert.Equal("CLASSIC", Shown("HighScoresPanel", "Type"));
        Assert.Equal("1", Shown("HighScoresPanel", "WorldRank"));
        // Types cycle Classic, TargetMode, TimeAttack: two NextType steps reach TimeAttack and one
        // PreviousType goes back; switching mode shows only that mode's table and keeps the type.
        Do("tap KidsScores", "tap NextType", "tap NextType");
        Assert.True(Scene.Find("KidsTable").active);
        Assert.False(Scene.Find("NormalTable").active);
        Assert.Equal("TIME ATTACK", Shown("HighScoresPanel", "Type"));
        // Names and points are separate texts with one line per entry, top score first.
        Assert.StartsWith("1. KIM\n", Shown("KidsTable", "Names"));
        Assert.StartsWith("40\n", Shown("KidsTable", "Scores"));
        Do("tap PreviousType", "tap FunScores");
        Assert.Equal("TARGET MODE", Shown("HighScoresPanel", "Type"));
        Assert.True(Scene.Find("FunTable").active);
        Assert.False(Scene.Find("KidsTable").active);
    }

    [Fact]
    public void PauseMenu_PausesResumesRestartsAndLeaves()
    {
        Launch();
        Play("Classic", "Normal");
        // One goal puts 10 points on the board so that Restart can be seen to clear them.
        Kick(Goal);
        Assert.Equal(10, UI.instance.PointsValue);
        Do("tap PauseButton");
        Assert.Equal("PausePanel", PanelManager.instance.currentPanel.name);
        // Pausing sets the time scale to 0 and Resume back to 1; the timer text stays hidden in
        // Classic, which has no clock.
        Assert.Equal(0, Time.timeScale);
        Do("tap Resume");
        Assert.Equal("UIPanel", PanelManager.instance.currentPanel.name);
        Assert.Equal(1, Time.timeScale);
        Assert.False(TimerController.instance.TimerText.gameObject.active);
        // Restart keeps the player in UIPanel with 0 points; Tutorial from the pause menu reopens
        // the first tutorial panel.
        Do("tap PauseButton", "tap Restart", "wait 0.5");
        Assert.Equal("UIPanel", PanelManager.instance.currentPanel.name);
        Assert.Equal(0, UI.instance.PointsValue);
        Do("tap PauseButton", "tap Tutorial", "wait 0.5");
        Assert.Equal("TutorialPanel1", PanelManager.instance.currentPanel.name);
        // Skip and the 6 s show return to play; leaving by Menu restores the time scale and turns
        // kicking Off.
        Do("tap Skip", "wait 6", "tap PauseButton", "tap Menu");
        Assert.Equal("MainMenu", PanelManager.instance.currentPanel.name);
        Assert.Equal(1, Time.timeScale);
        Assert.Equal(KickState.Off, KickBall.instance.kickState);
    }

    // Shooter Italy, defender Spain, picked on the new-game panel.
    [Fact]
    public void Countries_SetFlagsAndKitColours()
    {
        Launch();
        // The tapped countries are stored, and each flag prefab is instantiated under its holder,
        // which Unity names with "(Clone)".
        Do("tap Play", "tap Shooter", "tap wlochy", "tap Defender", "tap hiszpania");
        Assert.Equal(Country.wlochy, GameController.instance.ShooterCountry);
        Assert.Equal(Country.hiszpania, GameController.instance.DeffenderCountry);
        Assert.Equal("Flag_wlochy(Clone)", Scene.Find("ShooterFlag").transform.GetChild(0).name);
        Assert.Equal("Flag_hiszpania(Clone)", Scene.Find("DefenderFlag").transform.GetChild(0).name);
        // Shooter and defender wear their countries' colours; the keeper's and the guard prefab's
        // shared materials take the defender's shirt colour.
        Assert.Equal(new Color(0, 0.2f, 0.8f), GameController.instance.ShooterShirt.color);
        Assert.Equal(new Color(1, 1, 1), GameController.instance.ShooterShort.color);
        Assert.Equal(new Color(0.8f, 0, 0), GameController.instance.DeffenderShirt.color);
        Assert.Equal(new Color(0, 0.2f, 0.8f), GameController.instance.DeffenderShort2.color);
        Assert.Equal(new Color(0.8f, 0, 0), GoalKeeperController.instance.goalKeeper.renderer.sharedMaterial.color);
        Assert.Equal(new Color(0.8f, 0, 0), GuardsController.instance.GuardPrefab.renderer.sharedMaterial.color);
    }

    // Five steps forward reach the second position; one back returns to the first with a full wall.
    [Fact]
    public void Practice_CyclesPositionsAndDefenders()
    {
        Launch();
        Dalnorio.instance.MarkBought("AnyMode");
        Do("tap Play", "tap Practice", "tap Normal", "wait 1");
        Assert.Equal(GameType.Practice, ModeController.instance.gameType);
        Assert.False(Scene.Find("GoalKeeper").active);
        // Two steps bring a keeper and one guard; three more reach position 1, whose first setup
        // has no keeper, and the shooting camera moves to CameraPosition1.
        Do("tap NextSetup", "tap NextSetup");
        Assert.True(Scene.Find("GoalKeeper").active);
        Assert.Equal(1, Scene.Find("GuardsPosition0").transform.childCount);
        Do("tap NextSetup", "tap NextSetup", "tap NextSetup");
        Assert.Equal(1, ModeController.instance.CamPosition);
        Assert.False(Scene.Find("GoalKeeper").active);
        Assert.Equal(Scene.Find("CameraPosition1").transform.position, KickBall.instance.ShootCamera.position);
        // One step back crosses to position 0's last setup: a keeper and a wall of three.
        Do("tap PreviousSetup");
        Assert.Equal(0, ModeController.instance.CamPosition);
        Assert.True(Scene.Find("GoalKeeper").active);
        Assert.Equal(3, Scene.Find("GuardsPosition0").transform.childCount);
    }

    [Fact]
    public void RateThisApp_LikesRatesReportsAndCloses()
    {
        Launch();
        // While the dialog is up the banner is locked; ILikeThisApp slides in the thank-you board
        // and ThankYouBack slides it out.
        Do("rate", "wait 0.5");
        Assert.True(PluginManagerScript.Instance.LOCK_BANNER);
        Assert.InRange(Board("DoYouLikeBoard"), -0.5f, 0.5f);
        Do("touch ILikeThisApp");
        Assert.InRange(Board("ThankYouBoard"), -0.5f, 0.5f);
        // At this point the shared TouchDown material loaded from Resources has a red channel
        // below 1.
        Assert.True(((Material)Resources.Load("Materials/TouchDown")).color.r < 1);
        Do("touch ThankYouBack");
        Assert.InRange(Board("ThankYouBoard"), 19.5f, 20.5f);
        // Two fingers on one button give back both touch slots; a cancelled touch ends its press.
        List<TouchInfo> held = new List<TouchInfo>();
        // held collects the TouchInfo of each TouchDown; like is the screen point of the button's
        // collider centre.
        Scene.Find<ButtonObserver>("ILikeThisApp").TouchDown += held.Add;
        Vector2 like = Camera.main.WorldToScreenPoint(Scene.Find<ButtonObserver>("ILikeThisApp").collider.bounds.center);
        // Both fingers begin on the button in one frame and end in separate ones; both TouchInfo
        // objects must be inactive afterwards.
        Host.Touches(new Touch { fingerId = 0, position = like, phase = TouchPhase.Began }, new Touch { fingerId = 1, position = like, phase = TouchPhase.Began });
        Host.Touches(new Touch { fingerId = 0, position = like, phase = TouchPhase.Ended });
        Host.Touches(new Touch { fingerId = 1, position = like, phase = TouchPhase.Ended });
        Do("wait 0.5", "touch ThankYouBack");
        Assert.Equal(2, held.Count);
        Assert.All(held, touch => Assert.False(touch.active));
        // A touch that begins and is cancelled; after it and a ThankYouBack touch the thank-you
        // board is back at its hidden height.
        Host.Touches(new Touch { fingerId = 0, position = like, phase = TouchPhase.Began });
        Host.Touches(new Touch { fingerId = 0, position = like, phase = TouchPhase.Canceled });
        Do("wait 0.5", "touch ThankYouBack");
        Assert.InRange(Board("ThankYouBoard"), 19.5f, 20.5f);
        // Rating opens the store link, hides the dialog and stores the permanent flag as 1, after
        // which "rate" no longer shows the board.
        Do("touch ILikeThisApp", "touch RateApp", "wait 0.5");
        Assert.Contains("OpenURL https://apps.example/free-kick", Log);
        Assert.InRange(Board("DoYouLikeBoard"), 19.5f, 20.5f);
        Assert.Equal(1, PlayerPrefs.GetInt("PERMANENTLY_DISABLE_RATE_APP_POP_UP"));
        Do("rate", "wait 0.5");
        Assert.InRange(Board("DoYouLikeBoard"), 19.5f, 20.5f);
        // A new install: close, then write; the composer's end frees the banner.
        Launch();
        Do("rate", "wait 0.5", "touch CloseRateThisApp", "wait 0.5");
        Assert.InRange(Board("DoYouLikeBoard"), 19.5f, 20.5f);
        Assert.False(PluginManagerScript.Instance.LOCK_BANNER);
        // ThereIsAProblem shows the developer board; IUnderstand opens the logged e-mail composer.
        Do("rate", "wait 0.5", "touch ThereIsAProblem");
        Assert.InRange(Board("IndependentDeveloperBoard"), -0.5f, 0.5f);
        Do("touch IUnderstand", "tap HighScores");
        Assert.Contains("E-mail composer: to support@gamestudio.example, subject Report about \"Free Kick\"", Log);
        // After the composer and HighScores the banner is hidden and the title sits at its
        // banner-less height, the same as in the ads test.
        Assert.False(PluginManagerScript.Instance.bannerShown);
        Assert.Equal(-0.3499855f, Scene.Find("MainMenu").transform.Find("Title").localPosition.y, 4);
        // A button that does not animate ends its press once.
        Button next = Scene.Find<Button>("NextType");
        // With animate off, the press-end event must fire exactly once for the tap.
        next.animate = false;
        int ends = 0;
        next.EOnPressEnd += camera => ends++;
        Do("tap NextType", "wait 1");
        Assert.Equal(1, ends);
    }

    // Both show buttons, then a game of one goal: score 10 and 1 goal in total reported.
    [Fact]
    public void Leaderboards_ShowAndReportScoreAndGoals()
    {
        Launch();
        // Each Leaderboard tap, from the menu and from the high-score screen, logs one show line,
        // so the count is 2.
        Do("tap Leaderboard", "tap HighScores", "tap Leaderboard", "tap Menu");
        Assert.Equal(2, Log.Split("Swarm leaderboards shown").Length - 1);
        Play("Classic", "Normal");
        // One goal and five misses end the Classic game: score 10 goes to leaderboard 1 and the
        // goal count 1 to leaderboard 2.
        Kick(Goal);
        for (int i = 0; i < 5; i++)
        {
            Kick(Miss);
        }
        Assert.Contains("Swarm score 10 to leaderboard 1", Log);
        Assert.Contains("Swarm score 1 to leaderboard 2", Log);
    }

    // The high-score screen hides the banner; leaving a game for the menu brings it back.
    [Fact]
    public void Ads_BannerMovesTitleAndCrossAndDebugButtonsWork()
    {
        Launch();
        Transform title = Scene.Find("MainMenu").transform.Find("Title");
        Transform settings = Scene.Find("Settings").transform;
        Transform cross = Scene.Find("RedCross").transform;
        float crossX = cross.position.x;
        Assert.True(PluginManagerScript.Instance.bannerShown);
        // With the banner shown the title and settings sit lower; hiding it moves them to the
        // heights below and the red cross to x -1000.
        Assert.Equal(-0.566952f, title.localPosition.y, 4);
        Assert.Equal(0.6909629f, settings.localPosition.y, 4);
        Do("tap HighScores");
        Assert.False(PluginManagerScript.Instance.bannerShown);
        Assert.Equal(-0.3499855f, title.localPosition.y, 4);
        Assert.Equal(0.897081f, settings.localPosition.y, 4);
        Assert.Equal(-1000, cross.position.x);
        // The "gui" lines click the debug buttons: y 70 disables AdvertisementHandler, y 50 and y
        // 90 leave it enabled but not shown, and y 110 shows it.
        Do("gui 60,70");
        Assert.False(AdvertisementHandler.enabled);
        Do("gui 60,50", "gui 60,90");
        Assert.True(AdvertisementHandler.enabled);
        Assert.False(AdvertisementHandler.shown);
        Do("gui 60,110");
        Assert.True(AdvertisementHandler.shown);
        Dalnorio.instance.MarkBought("AnyMode");
        // Leaving a Practice game by the pause menu shows the banner again, with title and cross
        // back where they started.
        Do("tap Menu", "tap Play", "tap Practice", "tap Normal", "wait 1", "tap PauseButton", "tap Menu");
        Assert.True(PluginManagerScript.Instance.bannerShown);
        Assert.Equal(-0.566952f, title.localPosition.y, 4);
        Assert.Equal(crossX, cross.position.x);
    }

    // Skipping the tutorial plays the level show; the game then lights the goal for shooting.
    [Fact]
    public void Stadium_AnimatesCrowdBoardsAndLights()
    {
        Launch();
        // The stand's material is one of the crowd frames, so only its name prefix is checked.
        Assert.StartsWith("CrowdFrame", Scene.Find("Stand0").renderer.sharedMaterial.name);
        Do("tap Play", "tap Classic", "tap Normal", "wait 4", "tap Skip");
        LightmapController lights = LightmapController.instance;
        // During the level show all 24 lights run RectRotating; after 6 s they switch to shooting,
        // with Reflector8 on, Reflector0 off and light 8 centred on TargetLight1.
        Assert.Equal(LightMode.all, lights.lightMode);
        Assert.Equal(LightAnimationType.RectRotating, lights.animType);
        Assert.Equal(24, lights.activeLightsAmount);
        Do("wait 6");
        Assert.Equal(LightMode.shooting, lights.lightMode);
        Assert.Equal(LightAnimationType.Shooting, lights.animType);
        Assert.True(Scene.Find("Reflector8").active);
        Assert.False(Scene.Find("Reflector0").active);
        Assert.Equal(Scene.Find("TargetLight1").transform.position, lights.Lights[8].center.position);
        // The first vertex of the advert board's mesh has v 0.25, checked to 3 decimals.
        Assert.Equal(0.25f, Scene.Find("AdvertBoard0").GetComponent<MeshFilter>().mesh.uv[0].y, 3);
    }

    [Fact]
    public void DeviceLayout_FitsSmallScreen()
    {
        // A 480×320 screen is read as iPhone3GS, and the points label is moved and scaled to 0.8.
        Launch("screen 480 320");
        Assert.Equal(DeviceType.iPhone3GS, DeviceDetector.instance.deviceType);
        Dalnorio.instance.MarkBought("AnyMode");
        Do("tap Play", "tap Practice", "tap Normal", "wait 1");
        Assert.Equal(new Vector3(0, 6.5f, -0.1f), Scene.Find("Points").transform.localPosition);
        Assert.Equal(new Vector3(0.8f, 0.8f, 1), Scene.Find("Points").transform.localScale);
        Do("tap PauseButton");
        // At 480 px a row button is 60 px, its label 20 px and each margin 24 px: 8 px past the edge.
        foreach (string entry in new[] { "Resume", "Restart", "Menu" })
        {
            Renderer background = Scene.Find(entry + "Background").renderer;
            // Positions are measured through the GUI camera, to 2 decimals.
            Assert.Equal(8, Scene.GuiCamera.WorldToScreenPoint(background.bounds.min).x, 2);
            Assert.Equal(15, Scene.GuiCamera.WorldToScreenPoint(background.transform.Find(entry + "/Label").position).x, 2);
        }
        Assert.False(Scene.Find("TutorialBackground").active);
        Do("tap Resume", "rate", "wait 0.5");
        // The small screen picks the Small and VerySmall textures and shrinks the dialog board to
        // 0.9.
        Assert.Equal("font2_0Small", GraphicsSelector.instance.font2_0.mainTexture.name);
        Assert.Equal("rate_this_appVerySmall", GraphicsSelector.instance.ipad3_rta.mainTexture.name);
        Assert.Equal(new Vector3(0.9f, 0.9f, 1), Scene.Find("DoYouLikeBoard").transform.localScale);
        // A row anchors on the button furthest right of its slot: here Menu, at offset 2.
        CoButtons row = Scene.Find<CoButtons>("Pause");
        // Raport runs after each move, so the anchor is chosen again each time: xs 0, 2, 4, 3 put
        // the largest x, 4, on button 2, and the next button goes nextButtonXPosition further, at
        // 4 + 1 = 5.
        row.nextButtonXPosition = 1;
        float[] xs = { 0, 2, 4, 3 };
        for (int i = 0; i < xs.Length; i++)
        {
            row.myCoButtons[i].transform.parent.parent.position = new Vector3(xs[i], 0, 0);
            row.Raport();
        }
        Assert.Equal(4, Scene.Find("MenuBackground").transform.position.x);
        Assert.Equal(5, Scene.Find("TutorialBackground").transform.position.x);
        // An iPad 3 held upright gets the large textures.
        Launch("screen 1536 2048");
        Do("rate", "wait 0.5");
        Assert.Equal("rate_this_appHD", GraphicsSelector.instance.ipad3_rta.mainTexture.name);
    }

    [Fact]
    public void Helpers_TweenTimerAndChildSearch()
    {
        Launch();
        // The search reaches below the direct children: Resume is the first child of
        // ResumeBackground inside PausePanel.
        GameObject resume = MyFunctions.MyFunctions.GetChildByName(Scene.Find("PausePanel"), "Resume");
        Assert.Same(Scene.Find("ResumeBackground").transform.GetChild(0).gameObject, resume);
        List<int> stopped = new List<int>();
        StopAnimMasterCoroutine onStop = id => stopped.Add(id);
        AnimMaster.stopAnimationEvent += onStop;
        try
        {
            GameObject box = new GameObject("Box");
            Timer timer = new Timer();
            // Timer and tween start in the same frame so the elapsed time can be compared with the
            // tween's progress.
            timer.RestartTimer();
            // A 0.5 s move to x 3: at 0.25 s it is between 1 and 2; after 0.75 s it sits exactly
            // at 3, raised stop with its ID and is no longer alive.
            int tween = AnimMaster.MoveLocalTo(box, new Vector3(3, 0, 0), 0.5f);
            Do("wait 0.25");
            Assert.True(AnimMaster.CoroutineStillAlive(tween));
            Assert.InRange(box.transform.localPosition.x, 1, 2);
            Do("wait 0.5");
            Assert.Equal(new Vector3(3, 0, 0), box.transform.localPosition);
            Assert.Contains(tween, stopped);
            Assert.False(AnimMaster.CoroutineStillAlive(tween));
            // 0.25 + 0.5 = 0.75 s since the restart, within 0.01, which exceeds 0.7.
            Assert.InRange(timer.GetTimer(), 0.74f, 0.76f);
            Assert.True(timer.TimerExcededTime(0.7f));
        }
        finally
        {
            AnimMaster.stopAnimationEvent -= onStop;
        }
    }
}

// One test per feature of play, each played as a player would.
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>
/// Each test begins with Launch, which clears PlayerPrefs, so no saved language, score or purchase
/// carries over from another test; the game's objects are reached through their static instance
/// fields and by their scene names.
/// </summary>
public class GameplayTests : GameTest
{
    /// <summary>
    /// Reads the SpriteText on the button's "Label" child, which is where the translated caption of
    /// a menu button is drawn.
    /// </summary>
    private static string Label(string button)
    {
        return Scene.Find<Button>(button).transform.Find("Label").GetComponent<SpriteText>().Text;
    }

    /// <summary>
    /// Same lookup as Label, but for any named child of a panel, and it returns the SpriteText
    /// itself so a test can check its font material as well as its text.
    /// </summary>
    private static SpriteText Caption(string panel, string name)
    {
        return Scene.Find(panel).transform.Find(name).GetComponent<SpriteText>();
    }

    /// <summary>
    /// Gives "-" when no panel is current, so a failed comparison reports a readable value rather
    /// than throwing on a null panel.
    /// </summary>
    private static string Current
    {
        get { return PanelManager.instance.currentPanel == null ? "-" : PanelManager.instance.currentPanel.name; }
    }

    // Moves a target onto the line a straight Goal swipe flies (x -30, y 0.93, z 0 at the goal).
    private static void TargetOnFlightLine()
    {
        // Only the first target in the list is moved, so a test with several targets calls this
        // again before each Goal that should hit one.
        KickBall.instance.target[0].position = new Vector3(-30, 0.93f, 0);
    }

    [Fact]
    public void Launch_UsesDeviceLanguageFontsAndBanner()
    {
        // A German iPad 3: German menu and the big fonts; later the saved choice wins over the device.
        Launch("language DE", "screen 2048 1536");
        // "language DE" ran before the first frame, so the main menu is already German and the
        // banner is up on this first launch.
        Assert.Equal("MainMenu", Current);
        Assert.Equal("SPIELEN", Label("Play"));
        Assert.Equal("WEITERE SPIELE", Label("MoreGames"));
        Assert.Equal("HÖCHSTPUNKTE", Label("HighScores"));
        Assert.True(PluginManagerScript.Instance.bannerShown);
        Do("tap Play");
        // The 2048×1536 screen picks the Big font material for the new-game title, where the
        // default screen in the options test gets the Small materials.
        Assert.Equal("SoccerRedBigM", Caption("NewGamePanel", "Title").fontMaterial.name);
        // Relaunch keeps PlayerPrefs, so the German saved on the first launch wins over the
        // device's EN and the button still reads SPIELEN.
        Relaunch("language EN");
        Assert.Equal("SPIELEN", Label("Play"));
    }

    [Fact]
    public void LanguageChoice_FlagsSwitchTextsAndFontsAndTheChoiceIsKept()
    {
        Launch();
        Do("tap Options");
        SpriteText title = Caption("OptionsPanel", "Title");
        Assert.Equal("OPTIONS", title.Text);
        Assert.Equal("SoccerRed2SmallM", title.fontMaterial.name);
        // Each flag tap must set GameController's language at once; EN comes last so the captions
        // are English again before DE is tapped below.
        foreach (Language language in new[] { Language.PL, Language.DE, Language.ES, Language.FR, Language.IT, Language.JA,
            Language.KO, Language.NL, Language.PT, Language.RU, Language.ZH, Language.EN })
        {
            Do("tap " + language);
            Assert.Equal(language, GameController.instance.language);
        }
        Do("tap DE");
        // The font material follows the language as well as the text: the English title uses
        // SoccerRed2SmallM, the German one SoccerRedSmallM.
        Assert.Equal("OPTIONEN", title.Text);
        Assert.Equal("SoccerRedSmallM", title.fontMaterial.name);
        Do("tap Menu");
        Assert.Equal("SPIELEN", Label("Play"));
        // A relaunch with no language line keeps the choice made with the flag, so the menu stays
        // German.
        Relaunch();
        Assert.Equal("SPIELEN", Label("Play"));
    }

    [Fact]
    public void FreeGame_StartsWithCameraFlyInAndTutorialOnFirstStart()
    {
        // The menu camera flies to the shooting spot; only the first start shows the tutorial.
        Launch();
        Do("tap Play", "tap Classic");
        CameraRotator rotator = CameraRotator.instance;
        // Before a mode is picked the camera is still at the menu view, more than 20 units from
        // the shooting spot; 3.5 s after Normal it is within 1 unit, and by 4.5 s Animate is off.
        Assert.True(Vector3.Distance(rotator.Camera.position, rotator.AnimationPoint2.position) > 20);
        Do("tap Normal");
        Assert.True(rotator.Animate);
        Assert.Equal(GameType.Classic, ModeController.instance.gameType);
        Assert.Equal(GameMode.Normal, ModeController.instance.gameMode);
        Do("wait 3.5");
        Assert.True(Vector3.Distance(rotator.Camera.position, rotator.AnimationPoint2.position) < 1);
        Do("wait 1");
        Assert.False(rotator.Animate);
        // FirstStart is not set after Launch, so this first game opens the tutorial instead of the
        // play panel.
        Assert.Equal("TutorialPanel1", Current);
        // The second game is no longer a first start, so after the 6 s fly-in it goes straight to
        // UIPanel with Normal's 5 balls.
        Do("tap Menu", "tap Play", "tap TimeAttack", "tap Normal", "wait 6");
        Assert.Equal("UIPanel", Current);
        Assert.Equal(GameType.TimeAttack, ModeController.instance.gameType);
        Assert.Equal(5, UI.instance.LivesValue);
        // Leaving the tutorial by its menu left no tutorial step behind; the set-up buttons are Practice's.
        Assert.Single(KickBall.instance.target);
        Assert.False(GameController.instance.finger1.active);
        Assert.False(Program.Do("tap NextSetup"));
    }

    [Fact]
    public void PaidModes_GoThroughDalnorioAndStayInTheMenuUnpaid()
    {
        Launch();
        // Without purchases, Practice leaves the player on NewGamePanel and each paid mode leaves
        // the type menu on ChooseType; every attempt writes an unpaid purchase line to the
        // captured log.
        Do("tap Restore", "tap Play", "tap Practice");
        Assert.Equal("NewGamePanel", Current);
        Do("tap Classic", "tap Kids", "tap Fun", "tap Baby", "tap Deluxe");
        Assert.Equal("ChooseType", Current);
        foreach (string line in new[] { "Billing: restore", "Purchase AnyMode: unpaid", "Purchase KidsMode: unpaid",
            "Purchase FunMode: unpaid", "Purchase BabyMode: unpaid", "Purchase DeluxeMode: unpaid" })
        {
            Assert.Contains(line, Log);
        }
        // Once KidsMode is marked bought the same tap starts a game; FirstStart skips the
        // tutorial, and Kids gives 7 balls where Normal gives 5.
        Dalnorio.instance.MarkBought("KidsMode");
        PlayerPrefs.SetFloat("FirstStart", 1);
        Do("tap Kids", "wait 6");
        Assert.Equal("UIPanel", Current);
        Assert.Equal(GameMode.Kids, ModeController.instance.gameMode);
        Assert.Equal(7, UI.instance.LivesValue);
    }

    [Fact]
    public void Tutorial_SixStepsWithNextButtonsFingersAndSkip()
    {
        // A goal, a long swipe at a high target, a short one at a low target, a curve, a target, three goals.
        Launch();
        // The 4 s wait covers the fly-in before the first tutorial panel appears.
        Do("tap Play", "tap Classic", "tap Normal", "wait 4");
        GameController game = GameController.instance;
        Assert.Equal("TutorialPanel1", Current);
        Assert.True(game.finger1.active);
        Do(Goal);
        // finger1 hides as soon as the swipe is made, while the Next button appears only after the
        // 3 s in which the kick is judged.
        Assert.False(game.finger1.active);
        Do("wait 3");
        Assert.True(game.nextButton1.gameObject.active);
        Do("tap Next");
        Assert.Equal("TutorialPanel12", Current);
        Assert.True(game.finger2.active);
        // This swipe ends at y 450, higher than Goal's 376; points add up over the tutorial, 30
        // after this step and 50 after the shorter swipe to y 300 in the next.
        Kick("swipe 480,120 480,450 in 0.2");
        Assert.Equal(30, UI.instance.PointsValue);
        Do("tap Next");
        Assert.Equal("TutorialPanel15", Current);
        Kick("swipe 480,120 480,300 in 0.2");
        Assert.Equal(50, UI.instance.PointsValue);
        Do("tap Next");
        Assert.Equal("TutorialPanel2", Current);
        // Next on the curve step stays hidden until a curved kick: this swipe bends through x 380
        // on its way from x 480 to x 490.
        Assert.False(game.nextButton2.gameObject.active);
        Kick("swipe 480,120 380,250 490,376 in 0.3");
        Assert.True(game.nextButton2.gameObject.active);
        Do("tap Next");
        Assert.Equal("TutorialPanel25", Current);
        // The target step is passed by hitting the target, so it is first moved onto the line the
        // Goal swipe flies.
        TargetOnFlightLine();
        Kick(Goal);
        Do("tap Next");
        Assert.Equal("TutorialPanel3", Current);
        // This step needs three goals: Next is still hidden after two and shown after the third.
        Kick(Goal);
        Kick(Goal);
        Assert.False(game.nextButton3.gameObject.active);
        Kick(Goal);
        Assert.True(game.nextButton3.gameObject.active);
        // Next on the last step starts the real game; after the 6 s fly-in UIPanel shows with
        // Normal's 5 balls.
        Do("tap Next", "wait 6");
        Assert.Equal("UIPanel", Current);
        Assert.Equal(5, UI.instance.LivesValue);
    }

    [Fact]
    public void Kick_ReadsTheSwipeIntoAShotTheKeeperAndWallReactTo()
    {
        Launch();
        Play("Classic", "Normal");
        // Five goals lead to stage 6, the first with a keeper and a wall; a downward swipe is no kick.
        for (int i = 0; i < 5; i++)
        {
            Kick(Goal);
        }
        // The extra 6 s let the level show end before the next kick, which meets the keeper and
        // the wall.
        Do("wait 6");
        Transform keeper = GoalKeeperController.instance.goalKeeper;
        Animation[] wall = Scene.Find("GuardsPosition0").GetComponentsInChildren<Animation>();
        Assert.True(keeper.gameObject.active);
        // The wall is counted by the Animation components under GuardsPosition0, one per guard.
        Assert.Equal(2, wall.Length);
        Do("swipe 480,376 480,120 in 0.2");
        Assert.Equal(KickState.WaitForKick, KickBall.instance.kickState);
        // Splitting the log on the sound line gives one piece more than it has occurrences: the
        // five goals so far give 5, and the kick below makes 6.
        Assert.Equal(5, Log.Split("PlayOneShot kick").Length - 1);
        Do(Goal, "wait 0.1");
        Assert.Equal(KickState.Kick, KickBall.instance.kickState);
        Assert.Equal(6, Log.Split("PlayOneShot kick").Length - 1);
        Vector3 velocity = KickBall.instance.ball.rigidbody.velocity;
        // x below -15 is the ball flying fast towards the goal at x -30, y above 2 is lift, and z
        // under 0.1 shows the straight swipe gave no sideways pace.
        Assert.True(velocity.x < -15 && velocity.y > 2 && System.Math.Abs(velocity.z) < 0.1f, velocity.ToString());
        Do("wait 0.5");
        // By 0.6 s after the kick the keeper plays "rekaGora" and each guard in the wall plays
        // "jump".
        Assert.True(keeper.animation["rekaGora"].enabled);
        Assert.All(wall, guard => Assert.True(guard["jump"].enabled));
    }

    [Fact]
    public void Judgement_GoalsScoreAndLevelUpMissesCostBallsUntilGameOver()
    {
        Launch();
        Play("Classic", "Normal");
        // 1.5 s in, the goal is judged: the goal sound, faster crowd frames and 10 points; the
        // stage only advances after the next 1.5 s.
        Do(Goal, "wait 1.5");
        Assert.Contains("PlayOneShot goal", Log);
        Assert.True(KibiceAnimation.instance.FrameDelay < 0.2f);
        Assert.Equal(10, UI.instance.PointsValue);
        Do("wait 1.5");
        Assert.Equal(1, LevelDefinitions.instance.currentStage);
        for (int i = 0; i < 4; i++)
        {
            Kick(Goal);
        }
        // Five goals give 50 points and start the level show: its text reads LEVEL 2 and all
        // lights rotate until the 6 s wait hands them back to shooting.
        Assert.Equal(50, UI.instance.PointsValue);
        Assert.True(KickBall.instance.NextStageAnimation.gameObject.active);
        Assert.Equal("LEVEL 2", KickBall.instance.NextStageAnimation.Text);
        Assert.Equal(LightMode.all, LightmapController.instance.lightMode);
        Assert.Equal(LightAnimationType.RectRotating, LightmapController.instance.animType);
        Do("wait 6");
        Assert.Equal(LightMode.shooting, LightmapController.instance.lightMode);
        // A miss plays boo and costs one of the five balls; four more misses use up the rest and
        // open GameOver.
        Kick(Miss);
        Assert.Contains("PlayOneShot boo", Log);
        Assert.Equal(4, UI.instance.LivesValue);
        for (int i = 0; i < 4; i++)
        {
            Kick(Miss);
        }
        Assert.Equal("GameOver", Current);
    }

    [Fact]
    public void Targets_GiveBonusPointsAndSecondsInRoundsOfThree()
    {
        // Each hit: 20 points, 3 seconds; three hits bring a new round of three; from round 3 a target moves.
        Launch();
        Play("TargetMode", "Normal");
        // TargetMode starts at round 1 with three targets; a hit removes its target from the list,
        // adds 20 points and shows "+3 SEC" while the clock gains time.
        Assert.Equal(1, ModeController.instance.SudenDeathLevel);
        Assert.Equal(3, KickBall.instance.target.Count);
        float seconds = TimerController.instance.secondsLeft;
        TargetOnFlightLine();
        Do(Goal, "wait 2");
        Assert.Equal(20, UI.instance.PointsValue);
        Assert.Equal(2, KickBall.instance.target.Count);
        Assert.Contains(Object.FindObjectsOfType(typeof(SpriteText)).Cast<SpriteText>(), t => t.Text == "+3 SEC");
        Assert.True(TimerController.instance.secondsLeft > seconds);
        // This 1 s ends the 3 s judgement of the first hit before the next kick.
        Do("wait 1");
        for (int i = 0; i < 2; i++)
        {
            TargetOnFlightLine();
            Kick(Goal);
        }
        // The third hit of round 1 opens round 2 with a fresh set of three targets.
        Assert.Equal(2, ModeController.instance.SudenDeathLevel);
        Assert.Equal(3, KickBall.instance.target.Count);
        // The loop stops as soon as round 3 starts and kicks at most three times, so a missed kick
        // cannot keep the test running.
        for (int i = 0; i < 3 && ModeController.instance.SudenDeathLevel < 3; i++)
        {
            TargetOnFlightLine();
            Kick(Goal);
        }
        Assert.Equal(3, ModeController.instance.SudenDeathLevel);
        // From round 3 target 2 moves by itself, so two readings 0.5 s apart must differ.
        Vector3 before = KickBall.instance.target[2].position;
        Do("wait 0.5");
        Assert.NotEqual(before, KickBall.instance.target[2].position);
    }

    [Fact]
    public void Clock_CountsDownPausesForTheLevelShowAndEndsTheGame()
    {
        Launch();
        Play("TimeAttack", "Normal");
        TimerController clock = TimerController.instance;
        // Play's 6 s wait leaves the clock between 58 and 60 of its 60 seconds.
        Assert.InRange(clock.secondsLeft, 58, 60);
        for (int i = 0; i < 5; i++)
        {
            Kick(Goal);
        }
        // Five 3 s kicks later the level show starts with 40 to 46 seconds left, and the clock
        // does not move during the next 2 s.
        float paused = clock.secondsLeft;
        Assert.InRange(paused, 40, 46);
        Do("wait 2");
        Assert.Equal(paused, clock.secondsLeft);
        // After the show it runs again, and 45 s more bring it down to exactly 0, which ends the
        // game.
        Do("wait 5");
        Assert.True(clock.secondsLeft < paused);
        Do("wait 45");
        Assert.Equal(0, clock.secondsLeft);
        Assert.Equal("GameOver", Current);
    }

    [Fact]
    public void GameOver_AddsLifeBonusKeepsTopTenReportsAndRenames()
    {
        Launch();
        Play("TimeAttack", "Normal");
        // One goal gives 10 points; when the clock runs out the "+2500" bonus is added, so 10 +
        // 2500 = 2510 is shown and submitted to leaderboard 1.
        Kick(Goal);
        Do("wait 60");
        Assert.Equal("GameOver", Current);
        Assert.Equal(2510, UI.instance.PointsValue);
        Assert.Equal("+2500", UI.instance.BonusText.Text);
        Assert.Contains(new KeyValuePair<int, float>(1, 2510), SwarmLeaderboard.submitted);
        // The typed name replaces the new entry's name; the key joins the mode number, the type
        // number and slot "0" as strings.
        Do("tap Name", "type ANNA");
        Assert.Equal(GameType.TimeAttack, HighScores.instance.currentType);
        Assert.Equal("ANNA", HighScores.instance.scores[0].Name);
        Assert.Equal(2510, HighScores.instance.scores[0].Points);
        Assert.Equal("ANNA", PlayerPrefs.GetString("Name" + (int)GameMode.Normal + (int)GameType.TimeAttack + "0"));
        // The Classic table of the same mode stays empty, so the missing key reads back as
        // PlayerPrefs' default 0.
        Assert.Equal(0, PlayerPrefs.GetFloat("Score" + (int)GameMode.Normal + (int)GameType.Classic + "0"));
    }
}

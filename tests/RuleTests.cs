// The rules the game rests on: kick acceptance and curl, presets, tables, texts, the end of a game,
// the practice cycle, tween events and random targets.
using System.Collections.Generic;
using UnityEngine;
using Xunit;

/// <summary>
/// Like the gameplay tests each starts from Launch, but several set fields such as SudenDeathLevel
/// or gameMode directly and call the method under test instead of playing up to it.
/// </summary>
public class RuleTests : GameTest
{
    [Fact]
    public void Kick_RejectsTapsShortAndDownwardSwipes()
    {
        Launch();
        Play("Classic", "Normal");
        // A bare tap, a 20 px swipe and a downward swipe are all refused: the state stays
        // WaitForKick, no kick sound plays and "TOO LOWWW" is logged; a Goal swipe afterwards is
        // still accepted.
        Host.Tap(new Vector2(480, 120));
        Do("wait 0.5", "swipe 480,120 480,140 in 0.2", "swipe 480,376 480,120 in 0.2");
        Assert.Equal(KickState.WaitForKick, KickBall.instance.kickState);
        Assert.DoesNotContain("PlayOneShot kick", Log);
        Assert.Contains("TOO LOWWW", Log);
        Do(Goal);
        Assert.Equal(KickState.Kick, KickBall.instance.kickState);
    }

    [Fact]
    public void Kick_CurlsAgainstTheBulgeOfTheSwipe()
    {
        Launch();
        Play("Classic", "Normal");
        List<float> sides = new List<float>();
        // Both swipes start and end at the same points but bulge to opposite sides, x 380 and x
        // 580, so odchylenie should take opposite signs.
        foreach (string swipe in new[] { "swipe 480,120 380,250 490,376 in 0.3", "swipe 480,120 580,250 490,376 in 0.3" })
        {
            // After the backspin's 0.1 s the curl builds against the bulge until 0.45 s.
            Do(swipe, "wait 0.12");
            // The curl is the constant force's part along the shooting camera's right, read 0.12 s
            // and 0.37 s after the swipe; the later reading points against odchylenie and is the
            // larger.
            float early = Vector3.Dot(KickBall.instance.ball.constantForce.force, KickBall.instance.ShootCamera.right);
            Do("wait 0.25");
            float late = Vector3.Dot(KickBall.instance.ball.constantForce.force, KickBall.instance.ShootCamera.right);
            Assert.Equal(-System.Math.Sign(KickBall.instance.odchylenie), System.Math.Sign(late));
            Assert.True(System.Math.Abs(late) > System.Math.Abs(early));
            sides.Add(KickBall.instance.odchylenie);
            // 2.5 s more ends this kick's judgement before the second swipe.
            Do("wait 2.5");
        }
        // A negative product means the two values of odchylenie had opposite signs.
        Assert.True(sides[0] * sides[1] < 0);
    }

    [Fact]
    public void TargetMode_PicksTheCameraPresetByRound()
    {
        Launch();
        Play("TargetMode", "Normal");
        // Round -> the forward force and the wall distance of its preset.
        int[,] rounds = { { 2, 176, 10 }, { 3, 202, 10 }, { 4, 164, 10 }, { 6, 170, 30 }, { 12, 170, 30 } };
        for (int i = 0; i < rounds.GetLength(0); i++)
        {
            ModeController.instance.SudenDeathLevel = rounds[i, 0];
            KickBall.instance.ReadKickConfig();
            Assert.Equal(rounds[i, 1], KickBall.instance.forces.x);
            Assert.Equal(rounds[i, 2], System.Math.Round(KickBall.instance.DefendDistance));
        }
        // Round 5 is checked for its swipe correction only, which must be 7.5.
        ModeController.instance.SudenDeathLevel = 5;
        KickBall.instance.ReadKickConfig();
        Assert.Equal(7.5f, KickBall.instance.SwipeDistanceYUpCorrection);
    }

    [Fact]
    public void HighScores_InsertBelowTiesKeepTenAndRename()
    {
        Launch();
        HighScores scores = HighScores.instance;
        // A score equal to one already listed goes below it: A 50, B 70 above it, C 50 under A.
        // Each line "n. X\n" is 5 characters, so 15 cover the top three.
        Assert.True(scores.AddScore(new Score(50, "A"), GameMode.Normal, GameType.Classic));
        scores.AddScore(new Score(70, "B"), GameMode.Normal, GameType.Classic);
        scores.AddScore(new Score(50, "C"), GameMode.Normal, GameType.Classic);
        Assert.Equal("1. B\n2. A\n3. C\n", scores.GetNamesString().Substring(0, 15));
        // Eight 60s push the 50s down: B, eight Ds, A tenth, and C drops out; E's 40 would be
        // eleventh, so AddScore returns false.
        for (int i = 0; i < 8; i++)
        {
            scores.AddScore(new Score(60, "D"), GameMode.Normal, GameType.Classic);
        }
        Assert.False(scores.AddScore(new Score(40, "E"), GameMode.Normal, GameType.Classic));
        Assert.DoesNotContain("C", scores.GetNamesString());
        // The entry is found by its old score and name and renamed in place, so the tenth line
        // reads F.
        scores.ChangeScoreName(new Score(50, "A"), new Score(50, "F"), GameMode.Normal, GameType.Classic);
        Assert.Contains("10. F", scores.GetNamesString());
        // Each mode and type keeps its own table.
        scores.AddScore(new Score(5, "K"), GameMode.Kids, GameType.Classic);
        Assert.StartsWith("1. K\n2. \n", scores.GetNamesString());
    }

    [Fact]
    public void Localization_FillsShotsAndSecondsPerModeAndBuildsCustomTexts()
    {
        Launch();
        Localization texts = Localization.instance;
        // The shots and seconds filled into the lessons follow gameMode: Kids 7 and 120, Endless
        // two rounds of 5 and of 60, Normal 60.
        ModeController.instance.gameMode = GameMode.Kids;
        Assert.Equal("YOU HAVE 7 SHOTS.", texts.GetString(Text.Lesson6));
        Assert.Equal("YOU HAVE 120 SECONDS TO PLAY.", texts.GetString(Text.Lesson9));
        ModeController.instance.gameMode = GameMode.Endless;
        Assert.Equal("YOU HAVE 2 X 5 SHOTS.", texts.GetString(Text.Lesson6));
        Assert.Equal("YOU HAVE 2 X 60 SECONDS TO PLAY.", texts.GetString(Text.Lesson9));
        ModeController.instance.gameMode = GameMode.Normal;
        Assert.Equal("YOU HAVE 60 SECONDS TO PLAY.", texts.GetString(Text.Lesson9));

        // Tutorial3 follows gameType: Classic has one whole text, SudenDeath joins Lesson52 and
        // Lesson9 with a space.
        ModeController.instance.gameType = GameType.Classic;
        Assert.Equal("YOU HAVE 5 SHOTS. IF YOU MISS, YOU LOSE 1 BALL. WHEN YOU LOSE ALL BALLS YOU END THE GAME.", texts.GetString(CustomText.Tutorial3));
        ModeController.instance.gameType = GameType.SudenDeath;
        Assert.Equal(texts.GetString(Text.Lesson52) + " " + texts.GetString(Text.Lesson9), texts.GetString(CustomText.Tutorial3));
        Assert.Equal(texts.GetString(Text.Lesson53), texts.GetString(CustomText.TutorialAdditionalPoints));
        // LevelPlusNumber is built from currentStage: stage 4 reads LEVEL 2.
        LevelDefinitions.instance.currentStage = 4;
        Assert.Equal("LEVEL 2", texts.GetString(CustomText.LevelPlusNumber));
        // A world rank of 0 reads N/A, and CustomText.None has no definition, so the placeholder
        // string comes back.
        HighScores.instance.worldRank = 0;
        Assert.Equal("N/A", texts.GetString(CustomText.WorldRankValue));
        Assert.Equal("MissingCustomDefinitionForSomeText", texts.GetString(CustomText.None));
    }

    [Fact]
    public void Lives_RunOutAfterOneMoreRoundInFunAndNeverInBaby()
    {
        Launch();
        Dalnorio.instance.MarkBought("FunMode");
        Play("Classic", "Fun");
        // In Fun the first five losses neither end the game nor lower the count, then four more
        // pass and the fifth returns true: a second round of five balls.
        for (int i = 0; i < 5; i++)
        {
            Assert.False(UI.instance.LoseLive());
        }
        Assert.Equal(5, UI.instance.LivesValue);
        for (int i = 0; i < 4; i++)
        {
            UI.instance.LoseLive();
        }
        Assert.True(UI.instance.LoseLive());

        Dalnorio.instance.MarkBought("BabyMode");
        // Baby never runs out: 21 losses all return false and the count stays at 7.
        Do("tap Menu", "tap Play", "tap Classic", "tap Baby", "wait 6");
        for (int i = 0; i < 21; i++)
        {
            Assert.False(UI.instance.LoseLive());
        }
        Assert.Equal(7, UI.instance.LivesValue);
    }

    [Fact]
    public void Clock_RunsASecondMinuteInFunMode()
    {
        Launch();
        Dalnorio.instance.MarkBought("FunMode");
        Play("TimeAttack", "Fun");
        // After 61 s the first minute is over but Fun starts a second one with 55 to 60 seconds
        // left; 60 s more end the game.
        Do("wait 61");
        Assert.False(GameController.instance.GameOver.gameObject.active);
        Assert.InRange(TimerController.instance.secondsLeft, 55, 60);
        Do("wait 60");
        Assert.True(GameController.instance.GameOver.gameObject.active);
    }

    [Fact]
    public void Clock_StopsWhenTheBallsRunOut()
    {
        Launch();
        Play("TimeAttack", "Normal");
        // Five misses end the game before its clock does; going to the menu and waiting 60 s must
        // not end it again, so the 0 score is reported once.
        for (int i = 0; i < 5; i++)
        {
            Kick(Miss);
        }
        Assert.True(GameController.instance.GameOver.gameObject.active);
        Do("tap Menu", "wait 60");
        Assert.Equal("MainMenu", PanelManager.instance.currentPanel.name);
        Assert.Single(System.Text.RegularExpressions.Regex.Matches(Log, "Swarm score 0 to leaderboard 1"));
    }

    // A target hit in Classic shows no seconds, then or in a later timed game.
    [Fact]
    public void Seconds_OfAnUntimedHitAreDropped()
    {
        Launch();
        Play("Classic", "Normal");
        // The same flight-line spot as the gameplay tests' helper: the hit gives 20 points in
        // Classic but no seconds, and none show once TimeAttack starts.
        KickBall.instance.target[0].position = new Vector3(-30, 0.93f, 0);
        Kick(Goal);
        Assert.Equal(20, UI.instance.PointsValue);
        Do("tap PauseButton", "tap Menu", "tap Play", "tap TimeAttack", "wait 1");
        Assert.DoesNotContain(Object.FindObjectsOfType(typeof(SpriteText)), t => ((SpriteText)t).Text.EndsWith(" SEC"));
    }

    [Fact]
    public void Practice_WrapsRoundTheTwelvePositionsBothWays()
    {
        Launch();
        Dalnorio.instance.MarkBought("AnyMode");
        Play("Practice", "Normal");
        // Practice has twelve positions, 0 to 11: one step back from 0 wraps to 11, whose setup
        // has a keeper and 3 guards, and one step forward wraps to 0 with neither.
        Do("tap PreviousSetup");
        Assert.Equal(11, ModeController.instance.CamPosition);
        Assert.True(LevelDefinitions.instance.PracticeStage.GoalKeeper);
        Assert.Equal(3, LevelDefinitions.instance.PracticeStage.guardsAmount);
        Do("tap NextSetup");
        Assert.Equal(0, ModeController.instance.CamPosition);
        Assert.False(LevelDefinitions.instance.PracticeStage.GoalKeeper);
        Assert.Equal(0, LevelDefinitions.instance.PracticeStage.guardsAmount);
    }

    [Fact]
    public void AnimMaster_RaisesStopInterruptAndNullEventsByID()
    {
        Launch();
        // The three events are static, so the handlers are removed in finally to keep them from
        // outliving this test; each is called with the ID its tween call returned.
        List<int> stopped = new List<int>(), interrupted = new List<int>(), lost = new List<int>();
        StopAnimMasterCoroutine onStop = id => stopped.Add(id), onInterrupt = id => interrupted.Add(id), onNull = id => lost.Add(id);
        AnimMaster.stopAnimationEvent += onStop;
        AnimMaster.interruptAnimationEvent += onInterrupt;
        AnimMaster.animatedObjectIsNullEvent += onNull;
        try
        {
            GameObject finished = new GameObject("finished"), stopped2 = new GameObject("stopped"), destroyed = new GameObject("destroyed");
            // Three tweens: one runs to its end, one is stopped after 0.2 s, one loses its object.
            int done = AnimMaster.MoveTo(finished, new Vector3(1, 2, 3), 0.5f);
            int stop = AnimMaster.ScaleTo(stopped2, new Vector3(2, 2, 2), 1);
            int gone = AnimMaster.MoveTo(destroyed, Vector3.one, 1);
            Assert.NotEqual(done, stop);
            Do("wait 0.2");
            AnimMaster.StopCoroutine(stop);
            // Stopping clears CoroutineStillAlive at once; the destroyed object's tween raises the
            // null event on a later frame.
            Assert.False(AnimMaster.CoroutineStillAlive(stop));
            Object.Destroy(destroyed);
            Do("wait 1");
            // After 1.2 s each event fired once with its own ID; the finished tween ends exactly
            // on its target and the stopped one short of scale 2.
            Assert.Equal(new[] { done }, stopped.ToArray());
            Assert.Equal(new[] { stop }, interrupted.ToArray());
            Assert.Equal(new[] { gone }, lost.ToArray());
            Assert.Equal(new Vector3(1, 2, 3), finished.transform.position);
            Assert.True(stopped2.transform.localScale.x < 2);
        }
        finally
        {
            AnimMaster.stopAnimationEvent -= onStop;
            AnimMaster.interruptAnimationEvent -= onInterrupt;
            AnimMaster.animatedObjectIsNullEvent -= onNull;
        }
    }

    [Fact]
    public void LevelDefinitions_RandomTargetsDoNotRepeatWithinFourDraws()
    {
        Launch();
        List<Transform> drawn = new List<Transform>();
        // Every window of four consecutive draws, the first full one ending at index 3, must hold
        // four different transforms: 57 windows over 60 draws.
        for (int i = 0; i < 60; i++)
        {
            drawn.Add(LevelDefinitions.instance.GetRandomTargetPosition());
        }
        for (int i = 3; i < drawn.Count; i++)
        {
            Assert.Equal(4, new HashSet<Transform>(drawn.GetRange(i - 3, 4)).Count);
        }
    }
}

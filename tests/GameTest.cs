// Base of the tests: builds the example's scene and drives it through the example's event lines,
// as a player would, with the game's log captured.
using System;
using System.IO;
using UnityEngine;
using Xunit;

public abstract class GameTest : IDisposable
{
    private readonly TextWriter console = Console.Out;
    private readonly StringWriter log = new StringWriter();

    protected GameTest()
    {
        Console.SetOut(log);
    }

    public void Dispose()
    {
        Console.SetOut(console);
        Assert.Empty(Host.Exceptions);
    }

    protected string Log
    {
        get { return log.ToString(); }
    }

    // A first launch: nothing saved yet. Lines such as "language DE" come before the first frame.
    protected void Launch(params string[] beforeStart)
    {
        Host.ClearPlayerPrefs();
        Relaunch(beforeStart);
    }

    // A launch that keeps what the last one saved.
    protected void Relaunch(params string[] beforeStart)
    {
        Scene.Build();
        Do(beforeStart);
        Do("wait 1");
    }

    protected void Do(params string[] lines)
    {
        foreach (string line in lines)
        {
            Assert.True(Program.Do(line), line);
        }
    }

    // Starts a game of that type and mode from the main menu, past the tutorial and the fly-in.
    protected void Play(string type, string mode)
    {
        PlayerPrefs.SetFloat("FirstStart", 1);
        Do("tap Play", "tap " + type, "tap " + mode, "wait 6");
    }

    protected const string Goal = "swipe 480,120 480,376 in 0.2";
    protected const string Miss = "swipe 480,120 880,200 in 0.2";

    // A kick and the 2.5 s until it is judged.
    protected void Kick(string swipe)
    {
        Do(swipe, "wait 3");
    }
}

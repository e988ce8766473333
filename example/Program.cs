// The start, part two: does the Unity player's part around the scene. It builds the scene, then
// reads the player's events from standard input, one a line, runs the frames they take through
// UnityEngine.Host and prints the game's log (a line repeated at once is folded into a count)
// and, after each event, a state line and, when it changed, what the current panel shows.
//
//   wait S                   run S seconds of frames
//   tap NAME                 press and release the named button (or the one labelled so) with
//                            the mouse, through the input camera, and let its press animation end
//   swipe X,Y X,Y ... [in S] drag the mouse through screen points (pixels from the bottom left)
//                            in S seconds (0.25 if not given) and release it; at 960 x 640,
//                            "swipe 480,120 480,376 in 0.2" scores, "swipe 480,120 880,200 in 0.2" misses
//   touch NAME               a finger tap on the named rate-dialog button (a ButtonObserver)
//   type TEXT                type into the on-screen keyboard and press Done
//   gui X,Y                  click the OnGUI buttons at GUI pixels (from the top left)
//   rate                     the plug-in asks for a rating
//   background, foreground   the app goes to the background and comes back
//   language L, screen W H   the device's language (English, German, DE, ...) and screen size,
//                            before the first wait
// Lines starting with # are printed as they are.
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Reflection;
using System.Text;
using UnityEngine;

public static class Program
{
    private static readonly FieldInfo pressAnimating = typeof(Button).GetField("stateON", BindingFlags.NonPublic | BindingFlags.Instance);

    private static readonly Dictionary<string, SystemLanguage> languageCodes = new Dictionary<string, SystemLanguage>
    {
        { "EN", SystemLanguage.English }, { "DE", SystemLanguage.German }, { "ES", SystemLanguage.Spanish },
        { "FR", SystemLanguage.French }, { "IT", SystemLanguage.Italian }, { "JA", SystemLanguage.Japanese },
        { "KO", SystemLanguage.Korean }, { "NL", SystemLanguage.Dutch }, { "PL", SystemLanguage.Polish },
        { "PT", SystemLanguage.Portuguese }, { "RU", SystemLanguage.Russian }, { "ZH", SystemLanguage.Chinese },
        { "SV", SystemLanguage.Swedish }, { "DA", SystemLanguage.Danish }, { "EL", SystemLanguage.Greek },
        { "UK", SystemLanguage.Ukrainian }, { "VI", SystemLanguage.Vietnamese }
    };

    public static void Main(string[] args)
    {
        Folder output = new Folder(System.Console.Out);
        System.Console.SetOut(output);
        Scene.Build();
        string shown = "";
        string line;
        while ((line = System.Console.ReadLine()) != null)
        {
            line = line.Trim();
            if (line.Length == 0)
            {
                continue;
            }
            if (line.StartsWith("#"))
            {
                System.Console.WriteLine(line);
                continue;
            }
            System.Console.WriteLine("> " + line);
            Do(line);
            System.Console.WriteLine(State());
            string screen = Screen();
            if (screen != shown)
            {
                System.Console.WriteLine(screen);
                shown = screen;
            }
        }
        output.Flush();
    }

    // Performs one event line; false (with a note on the output) when it could not be done.
    public static bool Do(string line)
    {
        try
        {
            return Perform(line.Trim());
        }
        catch (System.Exception e) when (e is System.FormatException || e is System.IndexOutOfRangeException || e is System.OverflowException)
        {
            return Note("cannot read \"" + line.Trim() + "\"");
        }
    }

    private static bool Perform(string line)
    {
        int space = line.IndexOf(' ');
        string verb = (space < 0 ? line : line.Substring(0, space)).ToLowerInvariant();
        string rest = space < 0 ? "" : line.Substring(space + 1).Trim();
        switch (verb)
        {
            case "wait":
                float seconds = Number(rest);
                Begin();
                Host.Step(seconds);
                return true;
            case "tap":
                return Tap(rest);
            case "swipe":
                return Swipe(rest);
            case "touch":
                return Touch(rest);
            case "type":
                Begin();
                if (!Host.Type(rest))
                {
                    return Note("no keyboard is open");
                }
                Frames(1);
                Host.CloseKeyboard();
                Frames(1);
                return true;
            case "gui":
                Vector2 click = Point(rest);
                Begin();
                Host.Click(click);
                Frames(1);
                return true;
            case "rate":
                Begin();
                PluginManagerScript.Instance.AskForRating();
                Frames(1);
                return true;
            case "background":
                Begin();
                Host.ApplicationPause(true);
                return true;
            case "foreground":
                Begin();
                Host.ApplicationPause(false);
                Frames(1);
                return true;
            case "language":
                if (Host.Playing)
                {
                    return Note("the language is set before the first wait");
                }
                SystemLanguage language;
                if (!languageCodes.TryGetValue(rest.ToUpperInvariant(), out language) && !System.Enum.TryParse(rest, true, out language))
                {
                    return Note("unknown language " + rest);
                }
                Host.Language = language;
                return true;
            case "screen":
                if (Host.Playing)
                {
                    return Note("the screen is set before the first wait");
                }
                string[] size = rest.Split(new[] { ' ', 'x', ',' }, System.StringSplitOptions.RemoveEmptyEntries);
                Host.SetScreen(int.Parse(size[0]), int.Parse(size[1]));
                return true;
            default:
                return Note("unknown event: " + line);
        }
    }

    // Time, current panel, game type and mode, stage (the round in Target mode), points, lives,
    // seconds left (Time Attack and Target mode), kick state.
    public static string State()
    {
        if (!Host.Playing)
        {
            return "t=0.00 (not started)";
        }
        PanelManager panels = PanelManager.instance;
        ModeController mode = ModeController.instance;
        bool timed = mode.gameType == GameType.TimeAttack || mode.gameType == GameType.SudenDeath;
        return "t=" + Time.realtimeSinceStartup.ToString("0.00", CultureInfo.InvariantCulture)
            + " panel=" + (panels.currentPanel == null ? "-" : panels.currentPanel.name)
            + " type=" + mode.gameType + " mode=" + mode.gameMode
            + " stage=" + (mode.gameType == GameType.SudenDeath ? mode.SudenDeathLevel : LevelDefinitions.instance.currentStage)
            + " points=" + UI.instance.PointsValue + " lives=" + UI.instance.LivesValue
            + " secs=" + (timed ? ((int)TimerController.instance.secondsLeft).ToString(CultureInfo.InvariantCulture) : "-")
            + " kick=" + KickBall.instance.kickState;
    }

    // The texts the current panel shows, a button's label in brackets: "screen PANEL: text | [label]".
    public static string Screen()
    {
        Panel panel = PanelManager.instance == null ? null : PanelManager.instance.currentPanel;
        if (panel == null || !panel.gameObject.active)
        {
            return "screen: -";
        }
        List<string> texts = new List<string>();
        foreach (SpriteText text in panel.GetComponentsInChildren<SpriteText>())
        {
            if (!string.IsNullOrEmpty(text.Text))
            {
                string shown = text.Text.TrimEnd('\n').Replace("\n", " / ");
                texts.Add(LabelOf(text) == null ? shown : "[" + shown + "]");
            }
        }
        return "screen " + panel.name + ": " + string.Join(" | ", texts);
    }

    private static bool Tap(string name)
    {
        Button button = Scene.Find<Button>(name) ?? Labelled(name);
        if (button == null)
        {
            return Note("no button " + name);
        }
        Begin();
        Vector3 at = ButtonManager.instace.InputCameras[0].WorldToScreenPoint(button.collider.bounds.center);
        for (int i = 0; i < 4; i++)
        {
            Host.Mouse(at, true);
        }
        Host.Mouse(at, false);
        bool pressed = false;
        for (int i = 0; i < 5; i++)
        {
            Frames(1);
            pressed |= Animating(button);
        }
        for (int i = 0; i < 300 && Animating(button); i++)
        {
            Frames(1);
        }
        return pressed || Note(button.name + " was not hit");
    }

    // The button that shows this text on its label, an active one first.
    private static Button Labelled(string text)
    {
        Button inactive = null;
        foreach (GameObject root in Scene.Roots)
        {
            foreach (SpriteText label in root.GetComponentsInChildren<SpriteText>(true))
            {
                Button button = LabelOf(label);
                if (button != null && string.Equals(label.Text, text, System.StringComparison.OrdinalIgnoreCase))
                {
                    if (button.gameObject.active)
                    {
                        return button;
                    }
                    inactive = inactive ?? button;
                }
            }
        }
        return inactive;
    }

    // The button a text is the label of, or null.
    private static Button LabelOf(SpriteText text)
    {
        Transform parent = text.transform.parent;
        return parent == null ? null : parent.GetComponent<Button>();
    }

    private static bool Swipe(string rest)
    {
        float seconds = 0.25f;
        int inAt = rest.IndexOf(" in ");
        if (inAt >= 0)
        {
            seconds = Number(rest.Substring(inAt + 4));
            rest = rest.Substring(0, inAt);
        }
        List<Vector2> points = new List<Vector2>();
        foreach (string word in rest.Split(new[] { ' ' }, System.StringSplitOptions.RemoveEmptyEntries))
        {
            points.Add(Point(word));
        }
        if (points.Count < 2)
        {
            return Note("a swipe needs two points or more");
        }
        Begin();
        // The press, one frame held at the start, the drag, the release at the end.
        int frames = System.Math.Max(2, (int)System.Math.Round(seconds / Host.FrameTime));
        Host.Mouse(points[0], true);
        Host.Mouse(points[0], true);
        for (int i = 1; i <= frames; i++)
        {
            Host.Mouse(Along(points, (float)i / frames), true);
        }
        Host.Mouse(points[points.Count - 1], false);
        Frames(frames + 3);
        return true;
    }

    private static bool Touch(string name)
    {
        ButtonObserver observer = Scene.Find<ButtonObserver>(name);
        if (observer == null)
        {
            return Note("no rate-dialog button " + name);
        }
        Begin();
        Host.TouchTap(Camera.main.WorldToScreenPoint(observer.collider.bounds.center));
        Frames(2);
        Host.Step(0.3f);
        return true;
    }

    // The point a fraction of the way along the path.
    private static Vector2 Along(List<Vector2> points, float fraction)
    {
        float length = 0;
        for (int i = 1; i < points.Count; i++)
        {
            length += Vector2.Distance(points[i - 1], points[i]);
        }
        float left = fraction * length;
        for (int i = 1; i < points.Count; i++)
        {
            float part = Vector2.Distance(points[i - 1], points[i]);
            if (left <= part && part > 0)
            {
                return points[i - 1] + (points[i] - points[i - 1]) * (left / part);
            }
            left -= part;
        }
        return points[points.Count - 1];
    }

    // The player has loaded the scene: the first frame wakes and starts it.
    private static void Begin()
    {
        if (!Host.Playing)
        {
            Frames(1);
        }
    }

    private static void Frames(int count)
    {
        for (int i = 0; i < count; i++)
        {
            Host.Step(Host.FrameTime);
        }
    }

    private static bool Animating(Button button)
    {
        return (bool)pressAnimating.GetValue(button);
    }

    private static float Number(string text)
    {
        return float.Parse(text, CultureInfo.InvariantCulture);
    }

    private static Vector2 Point(string text)
    {
        string[] xy = text.Split(',');
        return new Vector2(Number(xy[0]), Number(xy[1]));
    }

    private static bool Note(string text)
    {
        System.Console.WriteLine("(" + text + ")");
        return false;
    }

    // Standard output with a line repeated at once folded into a count.
    private sealed class Folder : TextWriter
    {
        private readonly TextWriter inner;
        private readonly StringBuilder line = new StringBuilder();
        private string last;
        private int repeats;

        public Folder(TextWriter inner)
        {
            this.inner = inner;
        }

        public override Encoding Encoding
        {
            get { return inner.Encoding; }
        }

        public override void Write(char c)
        {
            if (c == '\r')
            {
                return;
            }
            if (c != '\n')
            {
                line.Append(c);
                return;
            }
            string text = line.ToString();
            line.Clear();
            if (text == last)
            {
                repeats++;
                return;
            }
            WriteRepeats();
            inner.WriteLine(text);
            last = text;
        }

        public override void Flush()
        {
            WriteRepeats();
            inner.Flush();
        }

        private void WriteRepeats()
        {
            if (repeats > 0)
            {
                inner.WriteLine("  (" + repeats + " more times)");
            }
            repeats = 0;
        }
    }
}

// Stand-in for the Unity engine: the host side (the player's frame loop, input feed and scene reset).
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    // ===================================================================================
    // HOST: what the Unity player does around the scripts. Programs and tests drive the
    // game through this class; the scripts never call it.
    // Each frame (1/60 s): input, pending Awake, Start, FixedUpdate + physics every 0.02 s
    // of scaled time, Update, due Invokes, coroutines, animations, LateUpdate, OnGUI,
    // WaitForEndOfFrame coroutines, then the frame's Destroys.
    // ===================================================================================
    public static class Host
    {
        /// <summary>
        /// Every frame lasts exactly this long in scaled-time terms before timeScale, unlike Unity,
        /// where a frame's length follows how long the device took to render it.
        /// </summary>
        public const float FrameTime = 1f / 60;

        private static readonly List<GameObject> objects = new List<GameObject>();
        private static readonly List<MonoBehaviour> behaviours = new List<MonoBehaviour>();
        private static readonly List<Routine> routines = new List<Routine>();
        private static readonly List<Invocation> invokes = new List<Invocation>();
        private static readonly List<KeyValuePair<Object, double>> doomed = new List<KeyValuePair<Object, double>>();
        private static readonly Queue<KeyValuePair<Vector2, bool>> mouseQueue = new Queue<KeyValuePair<Vector2, bool>>();
        private static readonly Queue<Touch[]> touchQueue = new Queue<Touch[]>();
        private static Vector2? pendingClick;
        private static Vector2? frameClick;
        private static bool endOfFramePass;

        // Exceptions thrown by script code; each is also printed, and the game goes on (as in Unity).
        public static readonly List<Exception> Exceptions = new List<Exception>();

        // True from the first frame until Reset. Objects made before it wake at the first frame.
        public static bool Playing { get; private set; }

        // The on-screen keyboard opened last by TouchScreenKeyboard.Open, or null.
        public static TouchScreenKeyboard Keyboard { get; internal set; }

        public static SystemLanguage Language
        {
            get { return Application.systemLanguage; }
            set { Application.systemLanguage = value; }
        }

        // Runs frames of 1/60 s until the given time has passed (at least one frame).
        public static void Step(float seconds)
        {
            int frames = Math.Max(1, (int)Math.Ceiling(seconds / FrameTime - 1e-3));
            for (int i = 0; i < frames; i++)
            {
                Frame();
            }
        }

        // Empties the world: every old object counts as destroyed. Time, input, screen (960 x 640),
        // language (English), gravity and random seed start over; PlayerPrefs stay.
        public static void Reset()
        {
            foreach (GameObject go in objects)
            {
                go.destroyed = true;
                foreach (Component c in go.components)
                {
                    c.destroyed = true;
                }
            }
            objects.Clear();
            behaviours.Clear();
            routines.Clear();
            invokes.Clear();
            doomed.Clear();
            mouseQueue.Clear();
            touchQueue.Clear();
            pendingClick = null;
            frameClick = null;
            Keyboard = null;
            Input.mouse = Vector3.zero;
            Input.held = false;
            Input.pressedThisFrame = false;
            Input.releasedThisFrame = false;
            Input.current = new Touch[0];
            Input.multiTouchEnabled = true;
            Time.Reset();
            Physics.Reset();
            Resources.Reset();
            // Screen size and system language are set to fixed values here, while Unity reads them
            // from the window or device.
            SetScreen(960, 640);
            Screen.sleepTimeout = 0;
            Language = SystemLanguage.English;
            // The random seed goes back to a fixed value, so runs repeat exactly; Unity seeds its
            // generator with a varying value at startup.
            Random.seed = 0;
            Exceptions.Clear();
            Playing = false;
        }

        public static void ClearPlayerPrefs()
        {
            PlayerPrefs.values.Clear();
        }

        public static void SetScreen(int width, int height)
        {
            Screen.width = width;
            Screen.height = height;
        }

        // The pointer (mouse or first finger) for a coming frame, in screen pixels from the bottom
        // left. Each frame takes the next queued state; with none queued the last one holds.
        // GetMouseButtonDown/Up are true in the one frame where the pressed state changes.
        public static void Mouse(Vector2 position, bool pressed)
        {
            mouseQueue.Enqueue(new KeyValuePair<Vector2, bool>(position, pressed));
        }

        // A press in one frame and the release in the next.
        public static void Tap(Vector2 position)
        {
            Mouse(position, true);
            Mouse(position, false);
        }

        // Input.touches for one coming frame; frames with nothing queued have no touches.
        public static void Touches(params Touch[] touches)
        {
            touchQueue.Enqueue(touches);
        }

        // Finger 0 begins in one frame and ends in the next.
        public static void TouchTap(Vector2 position)
        {
            Touches(new Touch { fingerId = 0, position = position, phase = TouchPhase.Began });
            Touches(new Touch { fingerId = 0, position = position, phase = TouchPhase.Ended });
        }

        // A GUI click for the next frame's OnGUI, in GUI pixels (from the top left).
        public static void Click(Vector2 guiPoint)
        {
            pendingClick = guiPoint;
        }

        // Replaces the text of the open keyboard; false when none is open.
        public static bool Type(string text)
        {
            if (Keyboard == null || Keyboard.done)
            {
                return false;
            }
            Keyboard.text = text;
            return true;
        }

        // The user presses Done: the keyboard is done and no longer active.
        public static bool CloseKeyboard()
        {
            if (Keyboard == null || Keyboard.done)
            {
                return false;
            }
            Keyboard.done = true;
            Keyboard.active = false;
            return true;
        }

        // OnApplicationPause(paused) to the MonoBehaviours of active objects (the app goes to or
        // comes back from the background).
        public static void ApplicationPause(bool paused)
        {
            foreach (MonoBehaviour b in behaviours.ToArray())
            {
                if (Object.IsAlive(b) && b.go.active && b.go.InScene)
                {
                    MethodInfo m = Messages.Find(b.GetType(), "OnApplicationPause", true);
                    if (m != null)
                    {
                        Messages.Call(b, m, paused);
                    }
                }
            }
        }

        // Turns a scene-built tree into a prefab: it never runs and is not found, hit or moved,
        // but Instantiate copies it into the running scene with its own active flags.
        public static void MakePrefab(GameObject root)
        {
            root.isPrefab = true;
        }

        // ------------------------------------------------------------------ the frame

        private static void Frame()
        {
            Playing = true;
            Time.frames++;
            // Real time also advances by the fixed frame length, while Unity's
            // realtimeSinceStartup follows the wall clock whatever the frame rate.
            Time.realtime += FrameTime;
            Time.frameDelta = FrameTime * Time.timeScale;
            Time.scaledTime += Time.frameDelta;
            ReadInput();

            foreach (GameObject go in objects.ToArray())
            {
                if (go.active && go.InScene)
                {
                    WakeObject(go);
                }
            }
            foreach (MonoBehaviour b in behaviours.ToArray())
            {
                if (Runs(b) && !b.started)
                {
                    b.started = true;
                    Send(b, "Start");
                }
            }
            // The catch-up loop has no limit on fixed steps per frame, unlike Unity, which caps
            // the time one frame may hand to FixedUpdate with Time.maximumDeltaTime; a large
            // timeScale can therefore run many FixedUpdate and physics steps in one frame here.
            while (Time.fixedTimeValue + Physics.Step <= Time.scaledTime + 1e-6)
            {
                Time.fixedTimeValue += Physics.Step;
                Time.inFixedStep = true;
                SendAll("FixedUpdate");
                Physics.Simulate();
                Time.inFixedStep = false;
            }
            SendAll("Update");
            RunInvokes();
            ResumeRoutines(false);
            foreach (GameObject go in SceneObjects())
            {
                Animation a = go.active ? go.GetComponent<Animation>() : null;
                if (a != null && a.enabled)
                {
                    a.Advance(Time.frameDelta);
                }
            }
            SendAll("LateUpdate");
            frameClick = pendingClick;
            pendingClick = null;
            // OnGUI is sent once per frame here, while Unity calls it once per GUI event, usually
            // several times a frame; the click set by Host.Click lives only through this one call.
            SendAll("OnGUI");
            frameClick = null;
            endOfFramePass = true;
            ResumeRoutines(true);
            endOfFramePass = false;
            RunDestroys();
        }

        private static void ReadInput()
        {
            bool wasHeld = Input.held;
            if (mouseQueue.Count > 0)
            {
                KeyValuePair<Vector2, bool> state = mouseQueue.Dequeue();
                Input.mouse = state.Key;
                Input.held = state.Value;
            }
            Input.pressedThisFrame = Input.held && !wasHeld;
            Input.releasedThisFrame = !Input.held && wasHeld;
            // A queued touch array lasts one frame, and a frame with none queued has no touches,
            // so a finger kept down must be queued anew each frame; Unity reports a resting finger
            // in every frame with the Stationary phase.
            Input.current = touchQueue.Count > 0 ? touchQueue.Dequeue() : new Touch[0];
        }

        private static bool Runs(MonoBehaviour b)
        {
            return Object.IsAlive(b) && b.awoken && b.enabled && b.go.active && b.go.InScene;
        }

        private static void SendAll(string message)
        {
            foreach (MonoBehaviour b in behaviours.ToArray())
            {
                if (b.started && Runs(b))
                {
                    Send(b, message);
                }
            }
        }

        private static void Send(MonoBehaviour b, string message)
        {
            MethodInfo m = Messages.Find(b.GetType(), message, false);
            if (m != null && m.GetParameters().Length == 0)
            {
                Messages.Call(b, m, null);
            }
        }

        internal static void Report(Exception e, string where)
        {
            Exceptions.Add(e);
            string trace = e.StackTrace ?? "";
            int end = trace.IndexOf('\n');
            Console.WriteLine(e.GetType().Name + ": " + e.Message + " (in " + where + ")" + (trace.Length > 0 ? "\n" + (end < 0 ? trace : trace.Substring(0, end)).TrimEnd() : ""));
        }

        internal static bool TakeClick(Rect rect)
        {
            if (frameClick.HasValue && rect.Contains(frameClick.Value))
            {
                frameClick = null;
                return true;
            }
            return false;
        }

        // ------------------------------------------------------------------ objects

        internal static void Register(GameObject go)
        {
            objects.Add(go);
        }

        internal static List<GameObject> SceneObjects()
        {
            List<GameObject> found = new List<GameObject>(objects.Count);
            foreach (GameObject go in objects)
            {
                if (go.InScene)
                {
                    found.Add(go);
                }
            }
            return found;
        }

        internal static void Registered(Component c)
        {
            if (c is MonoBehaviour b)
            {
                behaviours.Add(b);
            }
        }

        // AddComponent in play wakes the component at once if its object is active.
        internal static void ComponentAdded(Component c)
        {
            Registered(c);
            if (Playing && c is MonoBehaviour b && c.go.active && c.go.InScene)
            {
                Wake(b);
            }
        }

        internal static void Instantiated(GameObject root)
        {
            if (Playing)
            {
                WakeTree(root);
            }
        }

        private static void WakeTree(GameObject go)
        {
            if (go.active)
            {
                WakeObject(go);
            }
            foreach (Transform child in go.transform)
            {
                WakeTree(child.gameObject);
            }
        }

        // Becoming active in play wakes the object's components; becoming inactive stops their coroutines.
        internal static void ActiveChanged(GameObject go)
        {
            // No OnEnable or OnDisable is sent here when the active flag changes, while Unity
            // sends them on activation and deactivation.
            if (go.active)
            {
                if (Playing && go.InScene)
                {
                    WakeObject(go);
                }
                return;
            }
            foreach (Routine r in routines)
            {
                if (ReferenceEquals(r.owner.go, go))
                {
                    r.finished = true;
                }
            }
        }

        private static void WakeObject(GameObject go)
        {
            foreach (Component c in go.components.ToArray())
            {
                if (c is MonoBehaviour b)
                {
                    Wake(b);
                }
            }
        }

        private static void Wake(MonoBehaviour b)
        {
            if (b.awoken || !Object.IsAlive(b))
            {
                return;
            }
            b.awoken = true;
            Send(b, "Awake");
        }

        // In play an object goes at the end of the frame (or after the delay); before play at once.
        internal static void Destroy(Object obj, float delay)
        {
            if (!Object.IsAlive(obj))
            {
                return;
            }
            if (!Playing && delay <= 0)
            {
                DestroyNow(obj);
                return;
            }
            doomed.Add(new KeyValuePair<Object, double>(obj, delay <= 0 ? -1 : Time.scaledTime + delay));
        }

        private static void RunDestroys()
        {
            while (true)
            {
                int i = doomed.FindIndex(d => d.Value < 0 || d.Value <= Time.scaledTime + 1e-6);
                if (i < 0)
                {
                    return;
                }
                Object obj = doomed[i].Key;
                doomed.RemoveAt(i);
                DestroyNow(obj);
            }
        }

        internal static void DestroyNow(Object obj)
        {
            if (!Object.IsAlive(obj))
            {
                return;
            }
            if (obj is GameObject go)
            {
                go.transform.SetParentRaw(null);
                DestroyTree(go);
            }
            else if (obj is Transform)
            {
                Debug.LogError("Can't destroy Transform component of '" + obj.name + "'.");
            }
            else if (obj is Component c)
            {
                DestroyComponent(c);
                c.go.components.Remove(c);
            }
            else
            {
                obj.destroyed = true;
            }
        }

        private static void DestroyTree(GameObject go)
        {
            foreach (Component c in go.components.ToArray())
            {
                DestroyComponent(c);
            }
            go.destroyed = true;
            objects.Remove(go);
            foreach (Transform child in go.transform)
            {
                DestroyTree(child.gameObject);
            }
        }

        // OnDestroy is called only on behaviours that woke.
        private static void DestroyComponent(Component c)
        {
            if (c is MonoBehaviour b)
            {
                if (b.awoken)
                {
                    Send(b, "OnDestroy");
                }
                behaviours.Remove(b);
                StopCoroutines(b, null);
            }
            c.destroyed = true;
        }

        // ------------------------------------------------------------------ Invoke

        private sealed class Invocation
        {
            internal MonoBehaviour owner;
            internal string method;
            internal double due;
        }

        internal static void AddInvoke(MonoBehaviour owner, string method, float delay)
        {
            invokes.Add(new Invocation { owner = owner, method = method, due = Time.scaledTime + delay });
        }

        private static void RunInvokes()
        {
            List<Invocation> due = invokes.FindAll(i => i.due <= Time.scaledTime + 1e-6);
            due.Sort((a, b) => a.due.CompareTo(b.due));
            foreach (Invocation i in due)
            {
                invokes.Remove(i);
                if (!Object.IsAlive(i.owner))
                {
                    continue;
                }
                MethodInfo m = Messages.Find(i.owner.GetType(), i.method, false);
                if (m == null)
                {
                    Debug.LogError("Trying to Invoke method: " + i.owner.GetType().Name + "." + i.method + " couldn't be called.");
                    continue;
                }
                Messages.Call(i.owner, m, null);
            }
        }

        // ------------------------------------------------------------------ coroutines

        internal sealed class Routine
        {
            internal MonoBehaviour owner;
            internal IEnumerator body;
            internal string name;
            internal bool finished;
            internal bool endOfFrame;
            internal int readyFrame;
            internal double readyTime;
            internal Routine waitingOn;
        }

        // Runs the coroutine to its first yield at once, as Unity does.
        internal static Coroutine StartCoroutine(MonoBehaviour owner, IEnumerator body, string name)
        {
            if (body == null)
            {
                return null;
            }
            if (!owner.go.active)
            {
                Debug.LogError("Coroutine couldn't be started because the the game object '" + owner.name + "' is inactive!");
                return null;
            }
            Routine r = new Routine { owner = owner, body = body, name = name };
            Advance(r);
            if (!r.finished)
            {
                routines.Add(r);
            }
            return new Coroutine { routine = r };
        }

        internal static void StopCoroutines(MonoBehaviour owner, string name)
        {
            foreach (Routine r in routines)
            {
                if (ReferenceEquals(r.owner, owner) && (name == null || r.name == name))
                {
                    r.finished = true;
                }
            }
        }

        private static void Advance(Routine r)
        {
            try
            {
                if (!r.body.MoveNext())
                {
                    r.finished = true;
                    return;
                }
            }
            catch (Exception e)
            {
                r.finished = true;
                Report(e, r.owner.GetType().Name + " coroutine");
                return;
            }
            object current = r.body.Current;
            r.endOfFrame = false;
            r.waitingOn = null;
            r.readyFrame = Time.frames + 1;
            // Any yielded value not matched below, null included, waits exactly one frame; Unity
            // treats some others differently, such as WaitForFixedUpdate, which resumes after the
            // next fixed step.
            r.readyTime = double.NegativeInfinity;
            if (current is WaitForSeconds wait)
            {
                r.readyTime = Time.scaledTime + wait.seconds;
            }
            else if (current is WaitForEndOfFrame)
            {
                r.endOfFrame = true;
                r.readyFrame = endOfFramePass || !Playing ? Time.frames + 1 : Time.frames;
            }
            else if (current is Coroutine inner)
            {
                r.waitingOn = inner.routine;
            }
            else if (current is IEnumerator nested)
            {
                Coroutine started = StartCoroutine(r.owner, nested, null);
                r.waitingOn = started == null ? null : started.routine;
            }
        }

        private static void ResumeRoutines(bool endOfFrame)
        {
            foreach (Routine r in routines.ToArray())
            {
                if (r.finished)
                {
                    continue;
                }
                if (!Object.IsAlive(r.owner) || !r.owner.go.active)
                {
                    r.finished = true;
                    continue;
                }
                if (r.endOfFrame != endOfFrame)
                {
                    continue;
                }
                bool ready = r.waitingOn != null
                    ? r.waitingOn.finished
                    : Time.frames >= r.readyFrame && Time.scaledTime + 1e-6 >= r.readyTime;
                if (ready)
                {
                    Advance(r);
                }
            }
            routines.RemoveAll(r => r.finished);
        }
    }
}

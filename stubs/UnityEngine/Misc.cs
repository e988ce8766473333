// Stand-in for the Unity engine: time, screen, application, device, saved preferences, log and resources.
using System;
using System.Collections.Generic;
using System.IO;

namespace UnityEngine
{
    // Advanced by Host: frames of 1/60 s, fixed steps of 0.02 s of scaled time.
    public static class Time
    {
        internal static double scaledTime;
        internal static double fixedTimeValue;
        internal static float frameDelta;
        internal static double realtime;
        internal static int frames;
        internal static bool inFixedStep;

        public static float timeScale { get; set; } = 1;
        public static float time { get { return (float)(inFixedStep ? fixedTimeValue : scaledTime); } }
        public static float deltaTime { get { return inFixedStep ? Physics.Step : frameDelta; } }
        /// <summary>
        /// Returns the plain frame delta, unlike Unity, which smooths it over recent frames.
        /// </summary>
        public static float smoothDeltaTime { get { return deltaTime; } }
        /// <summary>
        /// Gives the same value as time, unlike Unity, which restarts this count when a level
        /// loads.
        /// </summary>
        public static float timeSinceLevelLoad { get { return time; } }
        public static float realtimeSinceStartup { get { return (float)realtime; } }

        internal static void Reset()
        {
            scaledTime = 0;
            fixedTimeValue = 0;
            frameDelta = 0;
            realtime = 0;
            frames = 0;
            inFixedStep = false;
            timeScale = 1;
        }
    }

    public static class Screen
    {
        // Set by Host.SetScreen; 960 x 640 after Host.Reset.
        public static int width { get; internal set; } = 960;
        public static int height { get; internal set; } = 640;
        public static int sleepTimeout { get; set; }
    }

    /// <summary>
    /// Holds only some of Unity's languages, in another order, so the numeric values differ from
    /// Unity's.
    /// </summary>
    public enum SystemLanguage
    {
        Chinese,
        Danish,
        Dutch,
        English,
        French,
        German,
        Greek,
        Italian,
        Japanese,
        Korean,
        Polish,
        Portuguese,
        Russian,
        Spanish,
        Swedish,
        Ukrainian,
        Vietnamese,
        Unknown
    }

    public static class Application
    {
        // Set by Host.Language; English after Host.Reset.
        public static SystemLanguage systemLanguage { get; internal set; } = SystemLanguage.English;
        public static bool isEditor { get { return false; } }
        /// <summary>
        /// Always empty, unlike Unity, which gives the name of the loaded level.
        /// </summary>
        public static string loadedLevelName { get { return ""; } }

        public static void OpenURL(string url)
        {
            // Only logs the address, unlike Unity, which opens it in the browser.
            Debug.Log("OpenURL " + url);
        }
    }

    public static class SystemInfo
    {
        public static string deviceModel { get { return "Stand-in device"; } }
        public static string operatingSystem { get { return "Stand-in OS"; } }
    }

    // Kept in memory for the life of the process; Host.ClearPlayerPrefs empties them.
    public static class PlayerPrefs
    {
        internal static readonly Dictionary<string, object> values = new Dictionary<string, object>();

        public static bool HasKey(string key)
        {
            return values.ContainsKey(key);
        }

        public static void DeleteKey(string key)
        {
            values.Remove(key);
        }

        public static void SetInt(string key, int value)
        {
            values[key] = value;
        }

        public static void SetFloat(string key, float value)
        {
            values[key] = value;
        }

        public static void SetString(string key, string value)
        {
            values[key] = value;
        }

        public static int GetInt(string key)
        {
            return GetInt(key, 0);
        }

        public static int GetInt(string key, int defaultValue)
        {
            object v;
            return values.TryGetValue(key, out v) && v is int i ? i : defaultValue;
        }

        public static float GetFloat(string key)
        {
            return GetFloat(key, 0);
        }

        public static float GetFloat(string key, float defaultValue)
        {
            object v;
            return values.TryGetValue(key, out v) && v is float f ? f : defaultValue;
        }

        public static string GetString(string key)
        {
            return GetString(key, "");
        }

        public static string GetString(string key, string defaultValue)
        {
            object v;
            return values.TryGetValue(key, out v) && v is string s ? s : defaultValue;
        }
    }

    // Prints to standard output.
    public static class Debug
    {
        public static void Log(object message)
        {
            Console.WriteLine(message == null ? "Null" : message.ToString());
        }

        public static void LogWarning(object message)
        {
            Log(message);
        }

        public static void LogError(object message)
        {
            Log(message);
        }

        /// <summary>
        /// Empty body, so nothing is drawn, unlike Unity, which draws the ray in the Scene view.
        /// </summary>
        public static void DrawRay(Vector3 start, Vector3 dir, Color color)
        {
        }
    }

    // Loads a file under Resources/ beside the program: .mat gives a blank Material, .txt a
    // TextAsset, .png a Texture2D. The same path gives the same object until Host.Reset.
    public static class Resources
    {
        private static readonly Dictionary<string, Object> loaded = new Dictionary<string, Object>();

        public static Object Load(string path)
        {
            return Load(path, typeof(Object));
        }

        public static Object Load(string path, Type systemTypeInstance)
        {
            string file = Path.Combine(AppContext.BaseDirectory, "Resources", path);
            foreach (string extension in new[] { ".mat", ".txt", ".png" })
            {
                Type type = extension == ".mat" ? typeof(Material) : extension == ".txt" ? typeof(TextAsset) : typeof(Texture2D);
                if (!systemTypeInstance.IsAssignableFrom(type) || !File.Exists(file + extension))
                {
                    continue;
                }
                Object asset;
                if (!loaded.TryGetValue(file + extension, out asset))
                {
                    if (extension == ".mat")
                    {
                        asset = new Material();
                    }
                    else if (extension == ".txt")
                    {
                        asset = new TextAsset(File.ReadAllText(file + extension));
                    }
                    else
                    {
                        // A .png gives an empty 0 by 0 texture and its image is never read, unlike
                        // Unity, which loads the pixels.
                        asset = new Texture2D(0, 0);
                    }
                    asset.name = Path.GetFileName(path);
                    loaded[file + extension] = asset;
                }
                return asset;
            }
            return null;
        }

        public static void UnloadUnusedAssets()
        {
        }

        internal static void Reset()
        {
            foreach (Object asset in loaded.Values)
            {
                asset.destroyed = true;
            }
            loaded.Clear();
        }
    }
}

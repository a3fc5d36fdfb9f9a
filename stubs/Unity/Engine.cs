// Stand-in for Unity's engine services (Time, Debug, PlayerPrefs, Application, Input, Screen):
// Host.cs sets what the engine would, and what the scripts ask for is recorded here.
using System.Collections.Generic;

namespace UnityEngine
{
    public static class Time
    {
        /// <summary>The host's frame step times timeScale.</summary>
        public static float deltaTime { get; internal set; }
        public static float timeScale = 1f;
    }

    public static class Debug
    {
        public static void Log(object message) { Host.log.WriteLine(message); }
    }

    /// <summary>Saved values, kept in memory.</summary>
    public static class PlayerPrefs
    {
        internal static readonly Dictionary<string, int> ints = new Dictionary<string, int>();

        public static int GetInt(string key)
        {
            int value;
            return ints.TryGetValue(key, out value) ? value : 0;
        }

        public static void SetInt(string key, int value) { ints[key] = value; }
    }

    public enum RuntimePlatform { Android }

    /// <summary>
    /// Scenes are not written: a load request is recorded as the loaded level, its index or its
    /// name (the other becomes unknown), and the host lays out the scene.
    /// </summary>
    public static class Application
    {
        public static int loadedLevel;
        public static string loadedLevelName;
        public static bool quitAsked;
        public static string openedURL;

        /// <summary>The game's target.</summary>
        public static RuntimePlatform platform { get { return RuntimePlatform.Android; } }

        public static void LoadLevel(int index)
        {
            loadedLevel = index;
            loadedLevelName = null;
        }

        public static void LoadLevel(string name)
        {
            loadedLevel = -1;
            loadedLevelName = name;
        }

        public static void Quit() { quitAsked = true; }
        public static void OpenURL(string url) { openedURL = url; }
    }

    public enum KeyCode { Escape, Alpha1, Alpha2, Alpha3, Alpha4, Alpha5 }

    /// <summary>What the host pressed or pointed at for the current frame.</summary>
    public static class Input
    {
        internal static readonly HashSet<KeyCode> keys = new HashSet<KeyCode>();
        internal static bool mouseDown;

        public static Vector3 mousePosition { get; internal set; }

        public static bool GetKey(KeyCode key) { return keys.Contains(key); }
        public static bool GetKeyDown(KeyCode key) { return keys.Contains(key); }
        public static bool GetMouseButtonDown(int button) { return button == 0 && mouseDown; }

        /// <summary>Lets go of every key and the mouse button.</summary>
        internal static void Release()
        {
            keys.Clear();
            mouseDown = false;
        }
    }

    public static class Screen
    {
        public static int width = 800, height = 480;
        public static int sleepTimeout;
        public static bool lockCursor;
    }

    public static class SleepTimeout
    {
        public const int NeverSleep = -1;
    }
}

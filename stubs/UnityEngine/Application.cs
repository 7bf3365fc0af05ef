// Stand-in of the Unity engine: Application (platform, paths, scene loading, quit), Debug (to the
// console), SystemInfo, Screen, Input, QualitySettings, Event.
//
// Scenes: there are no scene files. Application.sceneLoader (set by the start program) is called
// with the scene's name after a load has destroyed every root object not kept by
// DontDestroyOnLoad (an additive load destroys nothing); it creates that scene's objects.
// A load asked for inside a frame happens at that frame's end; outside a frame at once.
using System;
using System.IO;

namespace UnityEngine
{
    public enum RuntimePlatform { OSXEditor = 0, OSXPlayer = 1, WindowsPlayer = 2, WindowsEditor = 7, IPhonePlayer = 8, Android = 11, LinuxPlayer = 13 }
    public enum SystemLanguage { Chinese = 6, English = 10, Japanese = 22, Korean = 23, Unknown = 42 }
    public enum LogType { Error = 0, Assert = 1, Warning = 2, Log = 3, Exception = 4 }

    public static class Application
    {
        /// <summary>The host's scene set-up, called with the scene name on each load.</summary>
        public static Action<string> sceneLoader;
        public delegate void LogCallback(string condition, string stackTrace, LogType type);
        static LogCallback logCallback;

        public static RuntimePlatform platform { get; set; } = RuntimePlatform.Android;
        public static SystemLanguage systemLanguage { get; set; } = SystemLanguage.Korean;
        public static bool isEditor => platform == RuntimePlatform.WindowsEditor || platform == RuntimePlatform.OSXEditor;
        public static bool isPlaying => true;
        public static int targetFrameRate { get; set; } = -1;
        public static string loadedLevelName { get; internal set; } = "";

        /// <summary>The game's data folder (Resources under it): $UNITY_DATA_PATH or a folder in the temp dir.</summary>
        public static string dataPath { get; set; } = PathFrom("UNITY_DATA_PATH", "Assets");
        /// <summary>Where the game keeps its files: $UNITY_PERSISTENT_DATA_PATH or a folder in the temp dir.</summary>
        public static string persistentDataPath { get; set; } = PathFrom("UNITY_PERSISTENT_DATA_PATH", "persistent");
        static string PathFrom(string env, string folder)
        {
            string p = Environment.GetEnvironmentVariable(env);
            return (string.IsNullOrEmpty(p) ? Path.Combine(Path.GetTempPath(), "ObraRo", folder) : p).Replace('\\', '/');
        }

        public static void LoadLevel(string name) => Load(name, false);
        public static void LoadLevelAdditive(string name) => Load(name, true);
        public static AsyncOperation LoadLevelAsync(string name) => Load(name, false);
        public static AsyncOperation LoadLevelAdditiveAsync(string name) => Load(name, true);
        static AsyncOperation Load(string name, bool additive)
        {
            var op = new AsyncOperation();
            Action load = () => { Engine.LoadScene(name, additive); op.done = true; };
            if (Engine.inFrame) Engine.endOfFrameWork += load; else load();
            return op;
        }

        /// <summary>Ends the run: scripts get OnApplicationQuit and EngineLoop.RunFrame returns false.</summary>
        public static void Quit()
        {
            if (Engine.quitRequested) return;
            Engine.quitRequested = true;
            PlayerPrefs.Save();
            foreach (MonoBehaviour b in Engine.behaviours.ToArray()) if (b) Engine.Call(b, "OnApplicationQuit");
        }
        public static void OpenURL(string url) => Console.WriteLine("[OpenURL] " + url);
        public static void RegisterLogCallback(LogCallback handler) => logCallback = handler;
        internal static void Log(string text, string stack, LogType type)
        {
            Console.WriteLine((type == LogType.Log ? "" : "[" + type + "] ") + text);
            // As Unity's console, an exception is shown with where it was thrown.
            if (type == LogType.Exception && !string.IsNullOrEmpty(stack)) Console.WriteLine(stack);
            logCallback?.Invoke(text, stack ?? Environment.StackTrace, type);
        }
    }

    public static class Debug
    {
        public static void Log(object message) => Application.Log(message?.ToString() ?? "Null", null, LogType.Log);
        public static void LogWarning(object message) => Application.Log(message?.ToString() ?? "Null", null, LogType.Warning);
        public static void LogWarningFormat(string format, params object[] args) => LogWarning(string.Format(format, args));
        public static void LogError(object message) => Application.Log(message?.ToString() ?? "Null", null, LogType.Error);
        public static void LogException(Exception e) => Application.Log(e.GetType().Name + ": " + e.Message, e.StackTrace ?? "", LogType.Exception);
    }

    public static class SystemInfo
    {
        public static string deviceUniqueIdentifier => Environment.MachineName.ToLowerInvariant();
        public static string deviceModel => "PC";
        public static string deviceName => Environment.MachineName;
        public static string operatingSystem => Environment.OSVersion.ToString();
    }

    public static class SleepTimeout { public const int NeverSleep = -1; public const int SystemSetting = -2; }

    public static class Screen
    {
        public static int width { get; set; } = 1280;
        public static int height { get; set; } = 720;
        public static int sleepTimeout { get; set; } = SleepTimeout.SystemSetting;
    }

    public static class QualitySettings
    {
        public static int vSyncCount { get; set; }
    }

    public enum KeyCode { None = 0, Escape = 27 }

    /// <summary>No keyboard or mouse here: no key or button goes down or up; the start program may set the mouse position.</summary>
    public static class Input
    {
        public static Vector3 mousePosition { get; set; }
        public static bool GetKeyDown(KeyCode key) => false;
        public static bool GetKeyDown(string name) => false;
        public static bool GetKeyUp(KeyCode key) => false;
        public static bool GetKeyUp(string name) => false;
        public static bool GetMouseButtonDown(int button) => false;
        public static bool GetMouseButtonUp(int button) => false;
    }

    public enum EventType { MouseDown = 0, MouseUp = 1, Repaint = 7, Layout = 8 }

    public class Event
    {
        public static Event current { get; set; }
        public EventType type { get; set; }
        public int clickCount { get; set; }
    }
}

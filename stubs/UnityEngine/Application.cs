// Stand-in for Unity's Application, Debug, Time, Screen and Handheld. Paths come from the data folder set by
// FrameLoop.Reset; Time is advanced by the frame loop; Debug writes to the console and the log callback.
using System;
using System.IO;

namespace UnityEngine
{
    public enum LogType
    {
        Error = 0,
        Assert = 1,
        Warning = 2,
        Log = 3,
        Exception = 4,
    }

    public static class Application
    {
        public delegate void LogCallback(string condition, string stackTrace, LogType type);

        static string s_DataPath = Directory.GetCurrentDirectory();
        static string s_PersistentDataPath;
        static LogCallback s_LogCallback;

        /// <summary>The data folder (FrameLoop.Reset).</summary>
        public static string dataPath { get { return s_DataPath; } }
        public static string streamingAssetsPath { get { return Path.Combine(s_DataPath, "StreamingAssets"); } }
        /// <summary>&lt;data&gt;/Persistent when it can be written, else a folder under the temp folder.</summary>
        public static string persistentDataPath
        {
            get
            {
                if (s_PersistentDataPath == null)
                {
                    string p = Path.Combine(s_DataPath, "Persistent");
                    try { Directory.CreateDirectory(p); }
                    catch (Exception)
                    {
                        p = Path.Combine(Path.GetTempPath(), "Jalledex-Persistent");
                        Directory.CreateDirectory(p);
                    }
                    s_PersistentDataPath = p;
                }
                return s_PersistentDataPath;
            }
        }

        /// <summary>
        /// This is fixed at true here. In Unity it is false in the editor outside play mode.
        /// </summary>
        public static bool isPlaying { get { return true; } }

        public static string loadedLevelName { get; private set; }
        public static int loadedLevel { get; private set; }

        internal static void Reset(string dataFolder)
        {
            s_DataPath = dataFolder == null ? Directory.GetCurrentDirectory() : Path.GetFullPath(dataFolder).TrimEnd('/');
            s_PersistentDataPath = null;
            s_LogCallback = null;
            loadedLevelName = "";
            loadedLevel = 0;
        }

        /// <summary>At the end of the frame: destroys every object not kept with DontDestroyOnLoad, then sends OnLevelWasLoaded.</summary>
        public static void LoadLevel(string name) { FrameLoop.s_PendingLevel = name ?? ""; }
        /// <summary>
        /// The index is passed on as its text, so index 2 gives a loadedLevelName of "2" and,
        /// through the parse in DoLoadLevel, a loadedLevel of 2. Unity loads the scene at that
        /// build index and reports that scene's name.
        /// </summary>
        public static void LoadLevel(int index) { LoadLevel(index.ToString()); }

        internal static void DoLoadLevel()
        {
            string name = FrameLoop.s_PendingLevel;
            FrameLoop.s_PendingLevel = null;
            foreach (GameObject go in FrameLoop.SceneObjects())
                if (go.transform.m_Parent == null && !go.m_DontDestroyOnLoad) Object.DestroyImmediate(go);
            int index;
            // A name that is not a number raises loadedLevel by one from its last value, so 0
            // becomes 1. Unity would give the scene's build index instead.
            loadedLevel = int.TryParse(name, out index) ? index : loadedLevel + 1;
            loadedLevelName = name;
            foreach (GameObject go in FrameLoop.SceneObjects())
                if (go.IsLive)
                    foreach (Component c in go.m_Components.ToArray())
                        if (!c.m_Destroyed) Messages.Call(c, "OnLevelWasLoaded", loadedLevel, true);
        }

        public static void RegisterLogCallback(LogCallback handler) { s_LogCallback = handler; }

        internal static void Log(string condition, string stackTrace, LogType type)
        {
            LogCallback cb = s_LogCallback;
            if (cb == null) return;
            try { cb(condition, stackTrace, type); }
            catch (Exception e) { Console.Error.WriteLine("Exception in log callback: " + e); }
        }
    }

    public static class Debug
    {
        /// <summary>Settable for tests; true by default (a development build).</summary>
        public static bool isDebugBuild { get; set; } = true;

        public static void Log(object message) { Write(LogType.Log, message); }
        /// <summary>
        /// The context object is dropped here and in every other overload that takes one. Unity
        /// uses it to point at that object from the console entry.
        /// </summary>
        public static void Log(object message, Object context) { Write(LogType.Log, message); }
        public static void LogWarning(object message) { Write(LogType.Warning, message); }
        public static void LogWarning(object message, Object context) { Write(LogType.Warning, message); }
        public static void LogError(object message) { Write(LogType.Error, message); }
        public static void LogError(object message, Object context) { Write(LogType.Error, message); }
        public static void LogException(Exception exception) { LogException(exception, null); }
        public static void LogException(Exception exception, Object context)
        {
            string condition = exception.GetType().Name + ": " + exception.Message;
            Console.Error.WriteLine(condition + "\n" + exception.StackTrace);
            Application.Log(condition, exception.StackTrace ?? "", LogType.Exception);
        }

        static void Write(LogType type, object message)
        {
            string text = message == null ? "Null" : message.ToString();
            if (type == LogType.Log) Console.WriteLine(text);
            else Console.Error.WriteLine((type == LogType.Warning ? "Warning: " : "Error: ") + text);
            Application.Log(text, Environment.StackTrace, type);
        }
    }

    /// <summary>Game time from the frame loop (FrameLoop.Step); realtimeSinceStartup is unscaled frame time.</summary>
    public static class Time
    {
        internal static double s_Time, s_FixedTime, s_RealTime;
        static float s_DeltaTime, s_UnscaledDeltaTime;
        static bool s_InFixed;
        static int s_FrameCount;
        static float s_TimeScale = 1f;

        public static float time { get { return (float)(s_InFixed ? s_FixedTime : s_Time); } }
        public static float deltaTime { get { return s_InFixed ? fixedDeltaTime : s_DeltaTime; } }
        public static float unscaledDeltaTime { get { return s_UnscaledDeltaTime; } }
        public static float fixedDeltaTime { get { return FrameLoop.FixedDeltaTime; } set { FrameLoop.FixedDeltaTime = value; } }
        public static float realtimeSinceStartup { get { return (float)s_RealTime; } }
        public static int frameCount { get { return s_FrameCount; } }
        public static float timeScale { get { return s_TimeScale; } set { s_TimeScale = Math.Max(0f, value); } }

        internal static void Reset()
        {
            s_Time = s_FixedTime = s_RealTime = 0;
            s_DeltaTime = s_UnscaledDeltaTime = 0;
            s_FrameCount = 0;
            s_TimeScale = 1f;
            s_InFixed = false;
        }

        internal static void BeginFrame(float step)
        {
            s_FrameCount++;
            s_UnscaledDeltaTime = step;
            s_DeltaTime = step * s_TimeScale;
            s_Time += s_DeltaTime;
            s_RealTime += step;
        }

        /// <summary>Advances fixed time by one step if it is due; true while inside that step.</summary>
        internal static bool NextFixedStep(float step)
        {
            if (step <= 0 || s_FixedTime + step > s_Time + 1e-7) { s_InFixed = false; return false; }
            s_FixedTime += step;
            s_InFixed = true;
            return true;
        }

        internal static void EndFixed() { s_InFixed = false; }
    }

    public static class Screen
    {
        /// <summary>
        /// These are plain fields that start at 960 by 640 and that any code can set. In Unity they
        /// are read-only properties giving the real screen size.
        /// </summary>
        public static int width = 960;
        public static int height = 640;
    }

    public enum FullScreenMovieControlMode { Full = 0, Minimal = 1, CancelOnInput = 2, Hidden = 3 }
    public enum FullScreenMovieScalingMode { None = 0, AspectFit = 1, AspectFill = 2, Fill = 3 }

    public static class Handheld
    {
        /// <summary>No movie is shown; the path of the last one asked for is kept.</summary>
        public static string lastMoviePath { get; private set; }

        public static bool PlayFullScreenMovie(string path, Color bgColor, FullScreenMovieControlMode controlMode, FullScreenMovieScalingMode scalingMode)
        {
            lastMoviePath = path;
            return true;
        }
        public static bool PlayFullScreenMovie(string path, Color bgColor, FullScreenMovieControlMode controlMode)
        {
            return PlayFullScreenMovie(path, bgColor, controlMode, FullScreenMovieScalingMode.AspectFit);
        }
    }
}

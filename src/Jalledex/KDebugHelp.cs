namespace Jalledex
{
    using System;
    using System.IO;
    using UnityEngine;

    /// <summary>
    /// Logging helpers over Unity's Debug log. A message given without arguments is logged as it
    /// is, so text holding braces (an exception's ToString) needs no escaping.
    /// </summary>
    public class KDebugHelp
    {
        public const string LogFileName = "log.txt";

        private static readonly object mFileLock = new object();

        private static string Format(string fmt, object[] args)
        {
            if (args == null || args.Length == 0)
            {
                return fmt;
            }
            return string.Format(fmt, args);
        }

        public static void Print(string fmt, params object[] args)
        {
            Debug.Log(Format(fmt, args));
        }

        public static void Warning(string fmt, params object[] args)
        {
            Debug.LogWarning(Format(fmt, args));
        }

        public static void PrintWarning(string fmt, params object[] args)
        {
            Warning(fmt, args);
        }

        public static void Error(string fmt, params object[] args)
        {
            Debug.LogError(Format(fmt, args));
        }

        public static void PrintError(string fmt, params object[] args)
        {
            Error(fmt, args);
        }

        /// <summary>
        /// Logs an error when the condition fails and goes on; it never throws.
        /// </summary>
        public static void Assert(bool condition, string fmt, params object[] args)
        {
            if (!condition)
            {
                Error("Assert failed: " + Format(fmt, args));
            }
        }

        /// <summary>
        /// Appends a time-stamped line to log.txt under Application.persistentDataPath.
        /// </summary>
        public static void LogFile(string message)
        {
            string path = Path.Combine(Application.persistentDataPath, LogFileName);
            lock (mFileLock)
            {
                Directory.CreateDirectory(Application.persistentDataPath);
                File.AppendAllText(path, string.Format("[{0:yyyy-MM-dd HH:mm:ss}] {1}\n", DateTime.Now, message));
            }
        }
    }
}

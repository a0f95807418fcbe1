// Stand-in for UnityEngine.Debug: log lines go to the console.
using System;

namespace UnityEngine
{
    public enum LogType
    {
        Error = 0,
        Assert = 1,
        Warning = 2,
        Log = 3,
        Exception = 4
    }

    public static partial class Debug
    {
        // A release player.
        public static bool isDebugBuild { get { return false; } }

        static void Write(LogType type, string text) { Write(type, text, string.Empty); }

        static void Write(LogType type, string text, string stackTrace)
        {
            string line = type == LogType.Log ? text : type + ": " + text;
            if (stackTrace.Length > 0) line += "\n" + stackTrace;
            if (type == LogType.Log || type == LogType.Warning) Console.Out.WriteLine(line);
            else Console.Error.WriteLine(line);
            Application.NotifyLog(text, stackTrace, type);
        }

        /// <summary>
        /// A null message logs an empty line here, since Convert.ToString gives an empty string for
        /// null, unlike Unity, which logs "Null".
        /// </summary>
        public static void Log(object message) { Write(LogType.Log, Convert.ToString(message)); }
        public static void LogWarning(object message) { Write(LogType.Warning, Convert.ToString(message)); }
        public static void LogError(object message) { Write(LogType.Error, Convert.ToString(message)); }

        public static void LogException(Exception exception)
        {
            Write(LogType.Exception, exception.GetType().FullName + ": " + exception.Message, exception.StackTrace ?? string.Empty);
        }

        public static void LogFormat(string format, params object[] args) { Log(string.Format(format, args)); }
        public static void LogErrorFormat(string format, params object[] args) { LogError(string.Format(format, args)); }
    }
}

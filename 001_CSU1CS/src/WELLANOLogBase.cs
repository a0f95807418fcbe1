using System;

/// <summary>
/// Writes the game's log lines to stdout, one line each with time, thread and level.
/// </summary>
public static class WELLANOLogBase
{
    static readonly object s_lock = new object();

    public static void Write(string level, string msg)
    {
        string line = DateTime.Now.ToString("HH:mm:ss.fff") + " [" + Environment.CurrentManagedThreadId + "] " + level + " " + msg;
        lock (s_lock)
        {
            Console.Out.WriteLine(line);
        }
    }

    public static void LogErr(string msg)
    {
        Write("E", msg);
    }

    // The colour is a hint for the editor console; stdout shows it as a tag.
    public static void LogInfo(string msg, string color = null)
    {
        Write("I", color == null ? msg : "<" + color + "> " + msg);
    }
}

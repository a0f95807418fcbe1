using System;

/// <summary>
/// The game's logger over WELLANOLogBase; LogImpt marks the lines of the start and restart flow.
/// </summary>
public static class WELLANOLog
{
    static bool s_init = false;

    public static void Init()
    {
        if (s_init)
        {
            return;
        }
        s_init = true;
        LogImpt("log start " + DateTime.Now.ToString("yyyy-MM-dd"));
    }

    public static void LogImpt(string msg)
    {
        WELLANOLogBase.Write("!", msg);
    }

    public static void LogInfo(string msg)
    {
        WELLANOLogBase.Write("I", msg);
    }

    public static void LogWarn(string msg)
    {
        WELLANOLogBase.Write("W", msg);
    }

    public static void LogErr(string msg)
    {
        WELLANOLogBase.LogErr(msg);
    }
}

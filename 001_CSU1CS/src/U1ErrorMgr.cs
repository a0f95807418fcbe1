using System;

/// <summary>
/// Collects the errors no code catches and tags them with the player's id for the reports.
/// </summary>
public class U1ErrorMgr
{
    static bool s_hooked = false;
    string mUserId = string.Empty;
    public int ErrorCount = 0;

    public void Init()
    {
        ErrorCount = 0;
        if (!s_hooked)
        {
            s_hooked = true;
            AppDomain.CurrentDomain.UnhandledException += (sender, e) => U1G.U1ErrorMgr.OnError(e.ExceptionObject.ToString());
        }
    }

    public void SetUserId(string userId)
    {
        mUserId = userId;
    }

    void OnError(string error)
    {
        ErrorCount++;
        WELLANOLog.LogErr("U1ErrorMgr user " + mUserId + ": " + error);
    }
}

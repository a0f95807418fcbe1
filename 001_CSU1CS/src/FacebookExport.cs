// Stand-in of the game's bridge to the Facebook SDK: no SDK here; init succeeds, login answers not logged in, app events are logged.
using System.Collections.Generic;
using System.Text;
using UnityEngine;

public delegate void OnInitResult(bool isInited);
public delegate void OnLoginResult(bool isLogin, string userId, string accessToken);

/// <summary>
/// The Facebook calls open to Lua: init, login and logout, and app events whose parameters are
/// collected with AddLogEventParamF/S and cleared with ClearLogEventParam.
/// </summary>
public class FacebookExport
{
    public static OnInitResult onInitResult;
    public static OnLoginResult onLoginResult;

    private static bool sInited = false;
    private static Dictionary<string, object> sLogEventParams = new Dictionary<string, object>();

    public static void FBInit()
    {
        sInited = true;
        if (onInitResult != null)
        {
            onInitResult(sInited);
        }
    }

    // No sign-in service here: the login always ends without a user, as a cancelled one does.
    public static void FBLogin()
    {
        if (onLoginResult != null)
        {
            onLoginResult(false, string.Empty, string.Empty);
        }
    }

    public static void FBLogout()
    {
        Debug.Log("FacebookExport: logout");
    }

    public static void Logout()
    {
        FBLogout();
    }

    public static void ActivateApp()
    {
        Debug.Log("FacebookExport: activate app");
    }

    public static void ClearLogEventParam()
    {
        sLogEventParams.Clear();
    }

    public static void AddLogEventParamF(string key, float value)
    {
        sLogEventParams[key] = value;
    }

    public static void AddLogEventParamS(string key, string value)
    {
        sLogEventParams[key] = value;
    }

    public static void LogAppEventWithCount(string eventName, int count)
    {
        Debug.Log("FacebookExport: event " + eventName + " x" + count + ParamsText());
    }

    public static void LogAppEvent(string eventName)
    {
        Debug.Log("FacebookExport: event " + eventName + ParamsText());
    }

    public static void LogGGGAppEvent(string eventName, string[] args)
    {
        Debug.Log("FacebookExport: event " + eventName + " (" + string.Join(", ", args != null ? args : new string[0]) + ")");
    }

    public static void LogPurchase(float amount, string currency)
    {
        Debug.Log("FacebookExport: purchase " + amount + " " + currency + ParamsText());
    }

    private static string ParamsText()
    {
        StringBuilder sb = new StringBuilder();
        foreach (KeyValuePair<string, object> pair in sLogEventParams)
        {
            sb.Append(sb.Length == 0 ? " {" : ", ").Append(pair.Key).Append('=').Append(pair.Value);
        }
        if (sb.Length > 0)
        {
            sb.Append('}');
        }
        return sb.ToString();
    }
}

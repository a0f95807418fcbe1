using UnityEngine;

/// <summary>
/// The crash window on the UI camera. An uncaught Lua error sent to the engine log is a critical
/// error: from then on the game's frame update stops (U1G.OnUpdate, LuaLifeCycle) and the crash
/// word set from Lua is shown with the error, until the game restarts.
/// </summary>
public class UILuaCrashEditorWnd : MonoBehaviour
{
    static UILuaCrashEditorWnd s_instance;

    bool mHasCriticalError = false;
    string mCrashWord = string.Empty;
    string mCrashError = string.Empty;

    public static UILuaCrashEditorWnd Instance()
    {
        return s_instance;
    }

    void Awake()
    {
        s_instance = this;
    }

    void OnEnable()
    {
        Application.logMessageReceived += OnLogMessage;
    }

    void OnDisable()
    {
        Application.logMessageReceived -= OnLogMessage;
    }

    void OnLogMessage(string condition, string stackTrace, LogType type)
    {
        // The exception's type name leads the message, e.g. "LuaInterface.LuaScriptException: ...".
        if (type == LogType.Exception && condition.StartsWith("LuaInterface.Lua") && !mHasCriticalError)
        {
            mHasCriticalError = true;
            mCrashError = condition + "\n" + stackTrace;
            WELLANOLog.LogErr("Lua critical error. " + mCrashWord + "\n" + mCrashError);
        }
    }

    public bool HasCriticalError()
    {
        return mHasCriticalError;
    }

    public void SetCrashMsg(string msg)
    {
        mCrashWord = msg;
    }

    public void OnGameRestart()
    {
        mHasCriticalError = false;
        mCrashError = string.Empty;
    }
}

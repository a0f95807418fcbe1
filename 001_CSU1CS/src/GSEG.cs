using LuaInterface;

/// <summary>
/// Static hub of the engine services: the Lua state, configuration, memory and deadlock checks.
/// Init builds them afresh, so it runs again after OnGameRestart.
/// </summary>
public static class GSEG
{
    public const string LuaMainScript = "main.lua";

    public static float FPS = 0;

    public static LuaScriptMgr LuaScriptMgr;

    public static OperationCtrl OperationCtrl = new OperationCtrl();

    public static WELLANO.GameInitConfig GameInitConfig = new WELLANO.GameInitConfig();

    public static LowMemChecker LowMemChecker = new LowMemChecker();

    public static WELLANOFileSystem WELLANOFileSystem = new WELLANOFileSystem();

    public static WELLANOAutoTestMgr WELLANOAutoTestMgr = new WELLANOAutoTestMgr();

    public static WELLANODeadlockDetector WELLANODeadlockDetector = new WELLANODeadlockDetector();

    public static void Init()
    {
        OperationCtrl = new OperationCtrl();
        GameInitConfig = new WELLANO.GameInitConfig();
        LowMemChecker = new LowMemChecker();
        WELLANOAutoTestMgr = new WELLANOAutoTestMgr();

        // A new Lua state binds its types anew.
        LuaBinder.wrapList.Clear();
        LuaScriptMgr = new LuaScriptMgr();
        LuaScriptMgr.Start();
        LuaScriptMgr.DoFile(LuaMainScript);
    }

    public static void UpdateAll(float deltaTime)
    {
        LowMemChecker.OnUpdate(deltaTime);
        WELLANODeadlockDetector.OnUpdate(deltaTime);
    }

    /// <summary>
    /// Closes the Lua state and drops the pending operations; Init creates new ones. The Lua worker
    /// has been drained before (U1G.OnGameRestart).
    /// </summary>
    public static void OnGameRestart()
    {
        OperationCtrl.Clear();
        LuaScriptMgr.Destroy();
        LuaScriptMgr = null;
        FPS = 0;
    }
}

/*
 * Drives the game from a single MonoBehaviour. Awake and Start initialise logging, subsystems,
 * scene objects and UI, and each Update ticks the subsystems and the Lua lifecycle. Once game
 * initialisation reports done, OnExtractDone runs a one-time second stage that loads config and
 * audio and starts Lua. A restart is requested through OnGameRestart and carried out in a later
 * Update, which clears subsystem state and reruns Awake and Start.
 */
using UnityEngine;
using System;



public class U1Main : MonoBehaviour {
    public const bool DISABLE_THREAD = false;
    /// <summary>
    /// Filled from the game initialiser in OnExtractDone and reset to 0 on restart.
    /// </summary>
    public static UInt64 gameVer = 0;
    float updateTime = 0;

    bool extractDone = false;
    bool threadNeedToEnd = false;
    bool isRestarting = false;     

    FPSPrinter fpsPrinter = new FPSPrinter();
    LuaLifeCycle luaLifeCycle = new LuaLifeCycle();
    bool threadDestroyed = true;
   
    void Awake() {
        WELLANOLog.Init();

        WELLANOLog.LogImpt("Awake begin");

        GSEG.Init();
        UnityVerAdapt.Caching_ClearCache();

        U1G.Init();
        ShaderConst.Init();

        Screen.sleepTimeout = SleepTimeout.NeverSleep;

        WELLANOKeyConfig.Init();
        CDNManager.Init();
        WELLANOUrlDownloader.Init();
        
        WELLANOLog.LogImpt("Awake end");
    }

    void Start() {
        PerformanceCtrl.AutoMobileScaleResolution();
        fpsPrinter.Init();
        WELLANOLog.LogImpt("Start begin");
        U1SceneObjs.Init();

        U1SceneObjs.UICamera.AddComponent<UILuaCrashEditorWnd>();

        U1G.WELLANOGameInit.Start();

        UIResUpdate.InitUI();
        LuaObjectUtil.RegisterFFI();
        extractDone = false;
        WELLANOLog.LogImpt("Start end.");
    }
    

    void OnExtractDone() {
        // This is called every frame once init is done, so the flag makes the setup run only once
        // per start. Start and the restart path clear it.
        if (extractDone) {
            return;
        }
        extractDone = true;
        WELLANOLog.LogImpt("OnExtractDone begin");

        GSEG.OperationCtrl.Clear();
        ResWarmupMgr.Init();

        gameVer = U1G.WELLANOGameInit.GetGameVersion();

        GSEG.GameInitConfig.LoadConfig(string.Empty);
        AudioManager.Initialize_GameBank();

        luaLifeCycle.OnInit(fpsPrinter);
        PerformanceCtrl.GameInitPerfCheck();

        Application.backgroundLoadingPriority = ThreadPriority.Low;

        gssdk.Helper.init();

        WELLANOLog.LogImpt("OnExtractDone End");
    }
    
    void Update() {
        UpdateImpl();
    }   

    void UpdateImpl() {
        U1Profile.BeginSample("U1Main.Update.CSharp");
        fpsPrinter.MainCSharpTimerStartMS();

        U1G.OnUpdate();

        if (U1G.WELLANOGameInit.IsGameInitDone()) {
            OnExtractDone();
        }

        float deltaTime = Time.deltaTime;

        GSEG.UpdateAll(deltaTime);

        U1Profile.EndSample();
        fpsPrinter.MainCSharpTimerEndMS();
        // While a restart is pending Lua is not updated, because OnGameRestart has already gone
        // through the Lua quit path.
        if (!isRestarting) {
            luaLifeCycle.OnUpdate(deltaTime);
        }
        fpsPrinter.UpdateTick();

        //处理重登游戏（目前只能跑在iOS上）
        if (isRestarting && threadDestroyed) {
            //清空旧数据
            U1G.OnGameRestart();
            GSEG.OnGameRestart();
            ResourceManager.GetInstance().OnGameRestart();
            StringMapUtil.OnGameRestart();
            LuaDelegateColletor.ClearAll();
            //重新开始主脚本　
            fpsPrinter = new FPSPrinter();
            luaLifeCycle.OnRestart();
            gameVer = 0;
            updateTime = 0;
            extractDone = false;
            threadNeedToEnd = false;
            Resources.UnloadUnusedAssets();
            System.GC.Collect();
            WELLANOUrlDownloader.OnGameRestart();
            UILuaCrashEditorWnd.Instance().OnGameRestart();
            SeperateCanvasTextMgr.OnGameRestart();
            ResWarmupMgr.OnGameRestart();
            // Rerunning Awake and Start after the resets rebuilds the subsystems and clears
            // extractDone, so OnExtractDone runs again once init is done. Start also initialises
            // the new FPSPrinter.
            Awake();
            Start();
            // Clearing the flag last lets Lua updates resume from the next frame.
            isRestarting = false;
        }
        U1VideoPlayer.OnUpdate();
    }

    void LateUpdate() {
        U1G.OnLateUpdate();        
    }
    
    void OnDestroy() {
        LuaUtil.StopHuaweiOpSync();
        WELLANOLog.LogImpt("OnDestroy");

        // Signals background work to end, through the deadlock detector's needEnd flag and the
        // task graph manager's OnDestroy.
        threadNeedToEnd = true;
        GSEG.WELLANODeadlockDetector.needEnd = true;
        U1G.U1TaskGraphMgr.OnDestroy();
    }

    void OnApplicationPause(bool paused) {
        WELLANOLog.LogImpt("OnApplicationPause. " + paused);
        if (paused) {
            luaLifeCycle.OnPause();
            U1VideoPlayer.OnPause();
        } else {
            // On resume, the resolution scale is recomputed before Lua and video resume.
            PerformanceCtrl.AutoMobileScaleResolution();
            luaLifeCycle.OnResume();
            U1VideoPlayer.OnResume();
        }
    }

    void OnApplicationQuit() {
        WELLANOLog.LogImpt("OnApplicationQuit");
        threadNeedToEnd = true;
        luaLifeCycle.OnQuit();

    }

    public void OnGameRestart() {//onDestroy后，Update执行，并开始线程，等待线程退出后再开始初始化
        WELLANOLog.LogImpt("OnGameRestart");
        isRestarting = true;
        // Reuses the quit path to set threadNeedToEnd and tell Lua to quit before the restart
        // completes in Update.
        OnApplicationQuit();
        U1SceneManager.RecordLoadingScenes();
    }

    public void OnAndroidMessage(string param) {
        WELLANOLog.LogImpt("OnAndroidMessage " + param);
        luaLifeCycle.OnAndroidMessage(param);
    }
}

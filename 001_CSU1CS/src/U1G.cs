//G: global

using UnityEngine;





public class U1G 
{
    /// <summary>
    /// Guards Init to one run per process; OnGameRestart does not reset it.
    /// </summary>
    static bool s_init = false;



	public static U1ErrorMgr U1ErrorMgr = new U1ErrorMgr();

    public static WELLANOGameInit WELLANOGameInit = new WELLANOGameInit();



    public static BGBulletObjMgr s_bulletMgr = new BGBulletObjMgr();

    public static BGObjectInstanceIDManager s_objIDMgr = new BGObjectInstanceIDManager();

    public static BGSimpSkillMgr s_simpSkillMgr = new BGSimpSkillMgr();


    public static InitWin32 InitWin32 = new InitWin32();

    public static BGConfigManager BGConfigManager = new BGConfigManager();

    public static U1ReportMgr U1ReportMgr = new U1ReportMgr();

    public static U1ARMgr U1ARMgr = new U1ARMgr();

    public static U1TaskGraphMgr U1TaskGraphMgr = new U1TaskGraphMgr();
    public static BGGeneralRimLightEfxManager GGGRimLightDataManger = new BGGeneralRimLightEfxManager();

    //InitWin32 must be first, because it is about check if another process is runing


    public static void Init()
    {
        if (s_init)
        {
            return;
        }
        s_init = true;

        // Application.Quit does not leave this method, so the remaining setup still runs in this
        // call.
        if (!InitWin32.IsThisProcessAvailable())
        {
            global::InitWin32.ShowWin32MessageBox("Error", "Art of War : Red Tides is running");
            Application.Quit();
        }



        U1ErrorMgr.Init();



        FeatureVersionDefs.Init();



        U1TaskGraphMgr.Init();


        if (Application.isMobilePlatform)

        {

            // Caps the frame rate at 30 on mobile; other platforms are not capped here.
            Application.targetFrameRate = 30;

        }

        U1SceneObjs.Init();
    }


    public static void OnGameRestart()

    {

        // The task graph restarts first, then each old manager gets its restart call before being
        // replaced by a fresh instance below.
        U1TaskGraphMgr.OnGameRestart();

        s_bulletMgr.OnGameRestart();

        s_objIDMgr.OnGameRestart();

        s_simpSkillMgr.OnGameRestart();



        s_bulletMgr = new BGBulletObjMgr();

        s_objIDMgr = new BGObjectInstanceIDManager();

        s_simpSkillMgr = new BGSimpSkillMgr();



        // U1ErrorMgr is reinitialized in place rather than replaced.
        U1ErrorMgr.Init();

        WELLANOGameInit.OnGameRestart();

        BGConfigManager.OnGameRestart();

        U1ARMgr.OnGameRestart();

	}



    public static void OnUpdate()

    {

        // On a critical error the bullet, skill, id, AR and camera updates stop, while U1ReportMgr
        // keeps updating.
        if (!UILuaCrashEditorWnd.Instance().HasCriticalError())

        {

            float deltaTime = Time.deltaTime;



            U1Profile.BeginSample("s_bulletMgr.OnUpdate");

            {

                s_bulletMgr.OnUpdate();

            }

            U1Profile.EndSample();



            U1Profile.BeginSample("s_simpSkillMgr.OnUpdate");

            {

                s_simpSkillMgr.OnUpdate();

            }

            U1Profile.EndSample();



            U1Profile.BeginSample("s_objIDMgr.OnUpdate");

            {

                s_objIDMgr.OnUpdate();

            }

            U1Profile.EndSample();



            U1ARMgr.OnUpdate(deltaTime);



            BGCameraCtrlGGG.Update();

        }



        U1ReportMgr.OnUpdate();

    }



    public static void OnLateUpdate()

    {
        U1Profile.BeginSample("U1G.OnLateUpdate");
        // Object ids get their late update before the scene manager.
        s_objIDMgr.OnLateUpdate();
        U1SceneManager.LateUpdate();
        U1Profile.EndSample();
    }
}

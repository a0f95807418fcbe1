/*
 * Bridges engine life-cycle events into global Lua functions looked up once in OnInit. Each frame
 * OnUpdate runs delegates and the main Lua update on the main thread, adds up the elapsed time,
 * and once more than 0.1 s has gathered queues itself on the Lua worker thread, where DoTask
 * passes that time to the thread update and clears it. Each call into the looked-up functions
 * happens under a lock on the script manager, and the worker is waited on before each main update
 * and before OnRestart drops its references.
 */
using UnityEngine;


using LuaInterface;



class LuaLifeCycle : IGraphTask

{

    LuaScriptMgr lua;

    LuaFunction u1UpdateFunc;

    LuaFunction u1ThreadUpdateFunc;

    LuaFunction u1AppPauseFunc;

    LuaFunction u1AppResumeFunc;

    LuaFunction u1AppQuitFunc;

    LuaFunction u1OnAndroidMessageFunc;

    float mThreadUpdateTime;

    FPSPrinter mFpsPrinter;



    public void OnInit(FPSPrinter fpsPrinter)

    {

        lua = GSEG.LuaScriptMgr;

        // The script entry runs first; the six functions are looked up only after it returns.
        GSEG.LuaScriptMgr.DoString("U1Main()");

        mFpsPrinter = fpsPrinter;

        u1UpdateFunc = lua.GetLuaFunction("U1MainUpdate");

        u1ThreadUpdateFunc = lua.GetLuaFunction("U1MainUpdateThread");

        u1AppPauseFunc = lua.GetLuaFunction("U1MainAppPause");

        u1AppResumeFunc = lua.GetLuaFunction("U1MainAppResume");

        u1AppQuitFunc = lua.GetLuaFunction("U1MainAppQuit");

        u1OnAndroidMessageFunc = lua.GetLuaFunction("U1OnAndroidMessage");

    }



    /// <summary>
    /// Waits out any queued thread update before clearing, so DoTask cannot run against the nulled
    /// fields; OnUpdate then returns early until OnInit runs again.
    /// </summary>
    public void OnRestart()

    {

        //wait for last thread job

        U1G.U1TaskGraphMgr.WaitForFence(U1TaskGraphMgr.ThreadType.LuaThread);



        //close local

        lua = null;

        u1UpdateFunc = null;

        u1ThreadUpdateFunc = null;

        u1AppPauseFunc = null;

        u1AppResumeFunc = null;

        u1AppQuitFunc = null;

        mFpsPrinter = null;

        u1OnAndroidMessageFunc = null;

        mThreadUpdateTime = 0.0f;

    }



    public void OnUpdate(float deltaTime)

    {

        if (lua == null||u1UpdateFunc==null)

        {

            return;

        }



        U1Profile.BeginSample("U1Main.Update Lock");

        // Blocks until the previous DoTask finishes, so the sample opened above measures that
        // wait.
        U1G.U1TaskGraphMgr.WaitForFence(U1TaskGraphMgr.ThreadType.LuaThread);



        lock (lua)

        {

            // Closing the sample inside the lock means it also counts time spent waiting for the
            // lock.
            U1Profile.EndSample();



            U1Profile.BeginSample("U1Main.Update Delegates");

            {

                double fps = mFpsPrinter.GetFPS();

                mFpsPrinter.MainLuaTimerStartMS();



                GSEG.WELLANOAutoTestMgr.OnUpdate(deltaTime);



                LuaDelegateColletor.RunAll();



                U1Profile.EndSample();



                U1Profile.BeginSample("U1Main.Update");

                // After a critical error the Lua update is skipped and time stops gathering, but
                // delegates and lua.Update still run.
                if (!UILuaCrashEditorWnd.Instance().HasCriticalError())

                {

                    GSEG.FPS = (float)fps;

                    u1UpdateFunc.Call(deltaTime, fps);

                    // Gathers time only for frames that ran the update; at about 0.033 s per frame
                    // it exceeds 0.1 s after four frames.
                    mThreadUpdateTime += deltaTime;

                }

                mFpsPrinter.MainLuaTimerEndMS();



                lua.Update();

            }



            U1Profile.EndSample();

        }

        //update thread when >0.1S

        if (mThreadUpdateTime > 0.1f && !UILuaCrashEditorWnd.Instance().HasCriticalError())

        {

            U1G.U1TaskGraphMgr.AddTaskWithFence(U1TaskGraphMgr.ThreadType.LuaThread, this);

        }

    }

    public override void DoTask()

    {

        lock (lua)

        {

            mFpsPrinter.ThreadLuaTimerStartMS();



            u1ThreadUpdateFunc.Call((double)mThreadUpdateTime);

            // Cleared under the same lock that OnUpdate adds to it under.
            mThreadUpdateTime = 0.0f;



            mFpsPrinter.ThreadLuaTimerEndMS();

        }

    }



    public void OnPause()

    {

        if (u1AppPauseFunc != null)

        {

            lock (lua)

            {

                u1AppPauseFunc.Call();

            }

        }

    }

    public void OnResume()

    {

        if (u1AppResumeFunc != null)

        {

            lock (lua)

            {

                u1AppResumeFunc.Call();

            }

        }

    }

    public void OnQuit()

    {

        if (u1AppQuitFunc != null)

        {

            lock (lua)

            {

                u1AppQuitFunc.Call();

            }

        }

    }





    public void OnAndroidMessage(string param)

    {

        if (lua != null)

        {

            lock (lua)

            {

                if (u1OnAndroidMessageFunc != null)

                {

                    u1OnAndroidMessageFunc.Call(param);

                }

            }

        }

    }

}

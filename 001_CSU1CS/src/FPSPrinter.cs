/*
 * Collects per-frame timing and draws a debug text block with frame rate, smoothed Lua and C#
 * frame costs, memory figures and caller-supplied lines. UpdateTick must run once per frame: it
 * counts frames, turns each window of at least one second into a frame rate, and rebuilds the
 * label only when the label object exists and is not hidden. The timer Start/End pairs bracket
 * work done elsewhere and feed the costs the label prints. The frame rate, label, hide flag and
 * custom lines are static, so every instance shares them.
 */
using UnityEngine;

using UnityEngine.UI;

using System;



using System.Collections.Generic;

using System.Diagnostics;

using System.Text;




class FPSPrinter

{

    StringBuilder sbuilder = new StringBuilder();



    /// <summary>
    /// Last computed frame rate; it stays 0 until the first one-second window completes.
    /// </summary>
    static long mLastFps = 0;

    long mFrameCount;

    long mLastFrameTime;

    static Text mFpsText;



    //luaframe&frame coast

    double mMainLuaSmoothTimeLagMS = 1000.0 / 30.0;

    /// <summary>
    /// The smoothed costs start at one 30 fps frame, about 33.3 ms, so the first averages move from
    /// that value rather than from zero.
    /// </summary>
    double mMainCSharpSmoothTimeLagMS = 1000.0 / 30.0;

    double mThreadLuaSmoothTimeLagMS = 1000.0 / 30.0;

    System.Diagnostics.Stopwatch mMainLuaWatch = new System.Diagnostics.Stopwatch();

    System.Diagnostics.Stopwatch mThreadLuaWatch = new System.Diagnostics.Stopwatch();



    static bool mHideFpsLable = true;



    static List<string> customStringList = new List<string>();

    /// <summary>
    /// Maps each key to its slot in customStringList, so a repeated key overwrites its line instead
    /// of adding one; there is no removal.
    /// </summary>
    static Dictionary<string, int> customStringDict = new Dictionary<string, int>();

    /// <summary>
    /// Returned by GetGlobalFPS; it stays 99 until GetFPS first copies the measured rate in.
    /// </summary>
    static double globalFps = 99;





    public FPSPrinter()

    {

    }



    public void Init()

    {

        if (UnityEngine.Debug.isDebugBuild)

        {

            mHideFpsLable = false;

        }

    }



    public void UpdateTick()

    {

        mFrameCount++;

        long mcur = TickToMilliSec(System.DateTime.UtcNow.Ticks);

        // The first call only sets the window start; the frame counted above still belongs to that
        // first window.
        if (mLastFrameTime == 0)

        {

            mLastFrameTime = TickToMilliSec(System.DateTime.UtcNow.Ticks);

        }



        //FPS

        if ((mcur - mLastFrameTime) >= 1000)

        {

            // Frames divided by the real elapsed seconds: 45 frames over 1500 ms gives 45 / 1.5 =
            // 30, so a long frame that stretches the window does not inflate the rate.
            long fps = (long)(mFrameCount / ((mcur - mLastFrameTime) / 1000.0f));

            mLastFps = fps;

            mFrameCount = 0;

            mLastFrameTime = mcur;

        }



        if (GetFpsText() && !mHideFpsLable)

        {

            // Clears the shared builder so the label text is rebuilt from scratch each frame
            // without a new builder.
            sbuilder.Length = 0;



            int luamem = 0;

            if (GSEG.LuaScriptMgr != null)

            {

                // KB to whole MB by integer division, e.g. 2560 KB becomes 2.
                luamem = GSEG.LuaScriptMgr.GetGCTotalMemKB() / 1024;

            }

            

            // The extra space keeps the slash aligned when the main Lua cost is a single digit;
            // the casts truncate, so 9.9 ms prints as 9.
            sbuilder.Append("fps: ").Append(mLastFps).Append(" lua(MS): ").Append((int)mMainLuaSmoothTimeLagMS).Append(mMainLuaSmoothTimeLagMS < 10 ? " /" : "/").Append((int)mThreadLuaSmoothTimeLagMS).Append("/").Append((int)mMainCSharpSmoothTimeLagMS)

                .Append("\nmono: ").Append(UnityEngine.Profiling.Profiler.GetMonoUsedSizeLong() / 1024 / 1024).Append(" lmem: ").Append(luamem).Append(" mem: ").Append((int)WELLANOPlatform.GetAppUsedMemoryMB());

            // A trailing "!" marks the memory line when the low-memory check reports danger.
            if (GSEG.LowMemChecker.IsLowMemoryDanger())

            {

                sbuilder.Append("!");

            }

            sbuilder.Append("\n");



            // Custom lines print in the order their keys were first added.
            for (int i=0; i<customStringList.Count; ++i)

            {

                sbuilder.Append(customStringList[i]);

                sbuilder.Append("\n");

            }



            sbuilder

                .Append(Screen.width).Append("x").Append(Screen.height)

                .Append("\n");



            mFpsText.text = sbuilder.ToString();

        }

    }



    static long TickToMilliSec(long tick)

    {

        return tick / TimeSpan.TicksPerMillisecond;

    }



    public void MainLuaTimerStartMS()

    {

        mMainLuaWatch.Reset();

        mMainLuaWatch.Start();

    }

    public double MainLuaTimerEndMS()

    {

        mMainLuaWatch.Stop();

        double elepsed = mMainLuaWatch.Elapsed.TotalMilliseconds;

        // Moving average with weight 0.1 for the new sample: from 33.3 ms, a 50 ms frame gives
        // (300 + 50) / 10 = 35 ms.
        mMainLuaSmoothTimeLagMS = (mMainLuaSmoothTimeLagMS * 9 + elepsed) / 10.0f;

        return mMainLuaSmoothTimeLagMS;

    }



    public void MainCSharpTimerStartMS()

    {

        mMainLuaWatch.Reset();

        mMainLuaWatch.Start();

    }

    public double MainCSharpTimerEndMS()

    {

        mMainLuaWatch.Stop();

        double elepsed = mMainLuaWatch.Elapsed.TotalMilliseconds;

        mMainCSharpSmoothTimeLagMS = (mMainCSharpSmoothTimeLagMS * 9 + elepsed) / 10.0f;

        return mMainCSharpSmoothTimeLagMS;

    }



    public void ThreadLuaTimerStartMS()

    {

        mThreadLuaWatch.Reset();

        mThreadLuaWatch.Start();

    }



    public double ThreadLuaTimerEndMS()

    {

        mThreadLuaWatch.Stop();

        double elepsed = mThreadLuaWatch.Elapsed.TotalMilliseconds;

        // The thread cost is not averaged: any run of 2 ms or more replaces it outright, and
        // shorter runs leave the last value in place.
        if (elepsed >= 2)

        {

            mThreadLuaSmoothTimeLagMS = elepsed;

        }

        return mThreadLuaSmoothTimeLagMS;

    }



    public static double GetGlobalFPS()

    {

        return globalFps;

    }



    public double GetFPS()

    {

        // Side effect: publishes the rate to the static that GetGlobalFPS reads.
        globalFps = mLastFps;

        return mLastFps;

    }



    public double GetFrameLuaTime()

    {

        return mMainLuaSmoothTimeLagMS;

    }



    bool GetFpsText()

    {

        if (mFpsText == null)

        {

            // GameObject.Find returns null when the path is missing, so GetComponent is only
            // called when the object was found.
            GameObject fpsObj = GameObject.Find("/u1_uiroot/ui_dbginfo/txt_fps");

            if (fpsObj != null)

            {

                mFpsText = fpsObj.GetComponent<UnityEngine.UI.Text>();

            }

        }



        if (mFpsText != null)

        {

            // Toggles the object only when its active state disagrees with the hide flag, so
            // SetCloseFpsLable takes effect on the next UpdateTick.
            if (mFpsText.gameObject.activeSelf == mHideFpsLable)

            {

                mFpsText.gameObject.SetActive(!mHideFpsLable);

            }

        }





        return mFpsText != null;

    }



    public static void SetCloseFpsLable(bool bHide)

    {

        mHideFpsLable = bHide;

    }



    public static void AddCustomString(string key, string content)

    {

        if (customStringDict.ContainsKey(key))

        {

            // Existing key: the text at its stored index is replaced, keeping its position.
            customStringList[customStringDict[key]] = content;

        }

        else

        {

            customStringList.Add(content);

            customStringDict[key] = customStringList.Count - 1;

        }

    }

}

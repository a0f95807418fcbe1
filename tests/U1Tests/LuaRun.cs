using System;
using System.IO;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Runs the program as the start does (the boot scene, U1Main, the frame loop) over a Lua folder of
/// the tests' own (tests/U1Tests/lua/NAME), and reads the script's globals back.
/// </summary>
public static class LuaRun
{
    public static void Start(string name)
    {
        EngineLoop.Reset();
        Environment.SetEnvironmentVariable("U1_LUA_PATH", Path.Combine(AppContext.BaseDirectory, "lua", name));
        Program.Boot();
        EngineLoop.Frame(Program.FrameTime);
    }

    public static void Frames(int count)
    {
        for (int i = 0; i < count; i++)
        {
            EngineLoop.Frame(Program.FrameTime);
        }
    }

    // Waits for the frame's Lua thread update first, as U1Main's own Lua calls do.
    public static object[] Eval(string chunk)
    {
        U1G.U1TaskGraphMgr.WaitForFence(U1TaskGraphMgr.ThreadType.LuaThread);
        return GSEG.LuaScriptMgr.DoString(chunk);
    }

    public static double Number(string expr)
    {
        return Convert.ToDouble(Eval("return " + expr)[0]);
    }

    public static void Stop()
    {
        EngineLoop.Quit();
    }
}

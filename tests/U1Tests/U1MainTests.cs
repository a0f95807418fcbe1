/*
 * Each test starts a named Lua scenario (boot, restart, crash), advances frames, and reads globals
 * the script set before Stop ends the run. The tests check the frame loop's counts, a restart from
 * Lua, and the logging of a Lua error.
 */
using System;
using System.IO;
using Xunit;

public class U1MainTests
{
    [Fact]
    public void U1MainRunsTheLuaMainScriptEachFrame()
    {
        LuaRun.Start("boot");
        LuaRun.Frames(4);
        // Four frames are advanced here, yet the test below expects five update calls and a single
        // main call.
        double mainCalls = LuaRun.Number("mainCalls");
        double updateCalls = LuaRun.Number("updateCalls");
        double lastDt = LuaRun.Number("lastDt");
        LuaRun.Stop();
        Assert.Equal(1, mainCalls);
        Assert.Equal(5, updateCalls);
        // The last delta time the update received must match the fixed frame time to five decimal
        // places.
        Assert.Equal(Program.FrameTime, lastDt, 5);
    }

    [Fact]
    public void ARestartFromLuaRunsAwakeAndStartAgainAndTheFramesGoOn()
    {
        LuaRun.Start("restart");
        LuaRun.Frames(6);
        bool restarted = (bool)LuaRun.Eval("return restarted")[0];
        double updateCalls = LuaRun.Number("updateCalls");
        LuaRun.Stop();
        Assert.True(restarted);
        Assert.True(updateCalls >= 2);
    }

    [Fact]
    public void ARestartRunsWhenTheBootSceneHasNoFpsLabel()
    {
        LuaRun.Start("restart");
        // The fps label is removed by its scene path before any frame runs, so the restart must
        // work without it.
        UnityEngine.Object.DestroyImmediate(UnityEngine.GameObject.Find("/u1_uiroot/ui_dbginfo"));
        LuaRun.Frames(6);
        bool restarted = (bool)LuaRun.Eval("return restarted")[0];
        LuaRun.Stop();
        Assert.True(restarted);
    }

    [Fact]
    public void ALuaErrorInTheUpdateLogsTheCrashWordAndStopsTheUpdates()
    {
        TextWriter stdout = Console.Out;
        StringWriter log = new StringWriter();
        // Console output is captured for the crash run and restored right after the frames, so the
        // log holds only what those frames wrote.
        Console.SetOut(log);
        LuaRun.Start("crash");
        LuaRun.Frames(5);
        Console.SetOut(stdout);
        double updateCalls = LuaRun.Number("updateCalls");
        LuaRun.Stop();
        Assert.Contains("Lua critical error. crash-word-7", log.ToString());
        // Over five frames the count stays at 3, so no updates run after the failing one.
        Assert.Equal(3, updateCalls);
    }
}

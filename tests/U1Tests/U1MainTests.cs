using System;
using System.IO;
using UnityEngine;
using Xunit;

[Collection("engine")]
public class U1MainTests
{
    [Fact]
    public void U1MainRunsTheLuaMainScriptEachFrame()
    {
        EngineLoop.Reset();
        Environment.SetEnvironmentVariable("U1_LUA_PATH", Path.Combine(AppContext.BaseDirectory, "lua", "boot"));
        Program.CreateScene();
        new GameObject("u1main").AddComponent<U1Main>();
        for (int i = 0; i < 5; i++)
        {
            EngineLoop.Frame(0.05f);
        }
        object[] r = GSEG.LuaScriptMgr.DoString("return mainCalls, updateCalls, lastDt");
        EngineLoop.Quit();
        Assert.Equal(1.0, Convert.ToDouble(r[0]));
        Assert.True(Convert.ToDouble(r[1]) >= 4);
        Assert.Equal(0.05, Convert.ToDouble(r[2]), 5);
    }
}

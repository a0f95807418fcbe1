/*
 * Tests that start the binding Lua script for each test and stop it afterwards, then check what
 * the script recorded or evaluate Lua chunks against the bound types. Most checks read an array
 * from the script's results table through Results, which unpacks it into an object array. Because
 * Lua numbers arrive as doubles, the expected values are written as 2.0 rather than 2. Some tests
 * advance frames with LuaRun.Frames to see deferred work, such as a callback or the frame loop
 * after a script error.
 */
using System;
using LuaInterface;
using UnityEngine.Events;
using UnityEngine.UI;
using Xunit;

/// <summary>
/// Scripts import the game's types (LuaBinder) and use them through the wrappers
/// (tests/U1Tests/lua/binding/main.lua records what each use gave in the table results).
/// </summary>
public class BindingTests : IDisposable
{
    /// <summary>
    /// A concrete subclass of the generic UnityEvent&lt;int&gt;, so the test can create an int
    /// event and pass it to the Lua useEvents function.
    /// </summary>
    class IntEvent : UnityEvent<int> { }

    /// <summary>
    /// xUnit makes a new instance for each test, so each test gets its own run of the script, and
    /// Dispose stops it so nothing carries over.
    /// </summary>
    public BindingTests()
    {
        LuaRun.Start("binding");
    }

    public void Dispose()
    {
        LuaRun.Stop();
    }

    /// <summary>
    /// Builds the chunk "return table.unpack(results.&lt;key&gt;)", so key must name a field of
    /// results. For example, Results("array") yields { 3.0, 6.0 }.
    /// </summary>
    static object[] Results(string key)
    {
        return LuaRun.Eval("return table.unpack(results." + key + ")");
    }

    [Fact]
    public void ImportBindsATypeOnceAndAnUnknownNameDoesNothing()
    {
        // Assert.Single checks that exactly one wrapList entry equals CSPoint2D, so importing the
        // type twice did not register it twice.
        Assert.Equal(new object[] { true, true }, Results("bindOnce"));
        Assert.Single(LuaBinder.wrapList, "CSPoint2D");
    }

    [Fact]
    public void ScriptsConstructCallReadAndWriteBoundTypes()
    {
        Assert.Equal(2.0, Results("field")[0]);
        Assert.Equal(5.0, Results("instanceCall")[0]);
        Assert.Equal(4.0, Results("staticCall")[0]);
        Assert.Equal(new object[] { 1.0, 2.0, 3.0 }, Results("outParams"));
        Assert.Equal(new object[] { 3.0, 6.0 }, Results("array"));
        Assert.Equal(new object[] { true, true, false }, Results("eq"));
        // The Lua callback waits for LuaDelegateColletor.RunAll in a later frame.
        Assert.Equal(0.0, Results("callbackNow")[0]);
        // The three frames give the deferred callback its chance to run, and a renders count above
        // zero shows that it ran.
        LuaRun.Frames(3);
        Assert.True(LuaRun.Number("renders") > 0);
    }

    [Fact]
    public void AWrongArgumentGivesALuaErrorAndTheRunGoesOn()
    {
        // Each pair is pcall's result: false, then the message the binding raised.
        Assert.Equal(new object[] { false, "no overload for method takes '2' arguments (expected 1)" }, Results("wrongCount"));
        Assert.Equal(new object[] { false, "bad argument #2 (number expected, got string)" }, Results("wrongType"));
        // Frame 2 calls GObjGetScale with one argument outside any pcall: the frame loop goes on, the
        // crash window stops the Lua updates.
        LuaRun.Frames(4);
        // frames counts Lua updates, so a value of 2 after four C# frames shows the updates ended
        // at the failing frame.
        Assert.Equal(2, LuaRun.Number("frames"));
    }

    [Fact]
    public void CSPoint2DDoesItsMathsForScripts()
    {
        Assert.Equal(new object[] { 3.0, 4.0, 5.0, Math.Sqrt(13), 1.0, 1.0, 3.0, 90.0, true, 6.0, 2.0, 6.0, 2.0, true }, Results("point"));
    }

    [Fact]
    public void UnityEventsReachTheLuaListenerUntilItIsRemoved()
    {
        // useEvents gets fresh event objects; heard stays empty until one frame has passed, and
        // then holds the toggle, int and slider values in order.
        GSEG.LuaScriptMgr.GetLuaFunction("useEvents").Call(new Toggle.ToggleEvent(), new IntEvent(), new Slider.SliderEvent());
        Assert.Equal(0, LuaRun.Number("#heard"));
        LuaRun.Frames(1);
        Assert.Equal(new object[] { true, 7.0, 0.5 }, LuaRun.Eval("return table.unpack(heard)"));
    }

    [Fact]
    public void TheLuaFacingUtilitiesAndConfigRowsAreCallable()
    {
        Assert.Equal(new object[] { 6.0, false, "string", false, 0.0, 12.5, 9.0 }, Results("utils"));
    }

    [Fact]
    public void MisusedBindingsRaiseLuaErrors()
    {
        // err runs a misuse under pcall and returns only its message. The five cases are an extra
        // constructor argument, a nil self, an unknown field, a write to a read-only static, and a
        // constructor given nil.
        object[] errors = LuaRun.Eval(@"
            local function err(f) local ok, e = pcall(f); return e end
            local p = CSPoint2D.New(1, 1)
            return err(function() return CSPoint2D.New(1, 2, 3) end), err(function() return CSPoint2D.Length(nil) end),
                err(function() p.z = 1 end), err(function() WillRenderCanvasMgr.Instance = nil end),
                err(function() return BulletConf.New(nil) end)");
        Assert.Equal("invalid arguments to method: CSPoint2D.New", errors[0]);
        Assert.Equal("bad argument #1 (CSPoint2D object (call with ':') expected, got nil)", errors[1]);
        Assert.Contains("field or property 'z' does not exist", (string)errors[2]);
        Assert.Contains("field 'Instance' is read-only", (string)errors[3]);
        Assert.Contains("NullReferenceException", (string)errors[4]);
        // A Lua global keeps the manager's wrapper before the Unity object is destroyed, so the
        // later call goes through a wrapper whose object is gone and gets the error shown.
        LuaRun.Eval("oldMgr = WillRenderCanvasMgr.Instance");
        UnityEngine.Object.DestroyImmediate(WillRenderCanvasMgr.Instance);
        Assert.Equal("the WillRenderCanvasMgr object has been destroyed",
            LuaRun.Eval("local ok, e = pcall(oldMgr.Regist, oldMgr, function() end, -1); return e")[0]);
    }
}

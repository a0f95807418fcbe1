/*
 * Boots the "gm" Lua folder through LuaRun for each test, then checks from C# what the GM panel
 * calls made by U1Main() left behind: values the script stored in its results table, Unity log
 * lines, and static state on engine and game objects. The constructor hooks Unity's log before
 * booting, and Dispose stops the loop and then unhooks. Tests that check global flags
 * (createEmptyEfx, CheckDeadLoop, the stored graphics quality) reset them before they finish, so
 * later tests do not inherit them.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using UnityEngine;
using Xunit;

/// <summary>
/// GM tools, testlib, quality settings, debug drawing, screen capture and platform helpers,
/// in the game booted over tests/U1Tests/lua/gm/main.lua (its U1Main() runs the GM panel's calls).
/// </summary>
public class GMTests : IDisposable
{
    /// <summary>
    /// Holds the condition text of every Unity log message received since this instance was
    /// created; xUnit creates a new instance for each test, so each test starts with an empty log.
    /// </summary>
    readonly List<string> log = new List<string>();

    public GMTests()
    {
        // Subscribing before LuaRun.Start means lines logged during boot and U1Main are captured;
        // GMToolsRunFromLua relies on this for the "TestILRunTime count:3" line.
        Application.logMessageReceived += OnLog;
        LuaRun.Start("gm");
    }

    public void Dispose()
    {
        LuaRun.Stop();
        Application.logMessageReceived -= OnLog;
    }

    void OnLog(string condition, string stackTrace, LogType type)
    {
        log.Add(condition);
    }

    static object[] Results(string key)
    {
        // The key is pasted into the chunk unquoted, so it must be a plain Lua field name; for
        // example, "gcKB" becomes "return table.unpack(results.gcKB)", and each array element
        // comes back as one object.
        return LuaRun.Eval("return table.unpack(results." + key + ")");
    }

    // testlib's value for the count, as TestILRunTime logs it.
    int TestILRunTime(int count)
    {
        LuaRun.Eval("LuaGMUtil.TestILRunTime(" + count + ")");
        // The trailing space in the prefix keeps count 1 from matching a line for count 12, and
        // FindLast takes the line from the most recent call.
        string line = log.FindLast(l => l.StartsWith("TestILRunTime count:" + count + " "));
        // Parses everything after "val:" as the value, so the line must end with the number.
        return int.Parse(line.Substring(line.IndexOf("val:") + 4));
    }

    [Fact]
    public void GMToolsRunFromLua()
    {
        object[] gc = Results("gcKB");
        // The second reading must be below the first.
        Assert.True(Convert.ToDouble(gc[1]) < Convert.ToDouble(gc[0]));
        Assert.Contains(log, l => l.StartsWith("TestILRunTime count:3 val:"));
        WELLANODetectLeak leak = new GameObject("leak").AddComponent<WELLANODetectLeak>();
        LuaRun.Eval("GMChecks()");
        Assert.Equal(1, leak.detectMode);
        Assert.True(BGResCacheManager.Instance.createEmptyEfx);
        BGResCacheManager.Instance.createEmptyEfx = false;
        Assert.Equal("1.5,3,4.5,6,7.5,9,10.5,12", Results("pinned")[0]);
        // type 3 is rethrown to the script; the null dereference reaches it too
        Assert.Equal(false, Results("crash3")[0]);
        Assert.Equal(false, Results("crash")[0]);
        // Comparing object arrays uses Equals on each pair, so the types must match as well as the
        // values: float, float and int, since 0.2f would not equal a double 0.2.
        Assert.Equal(new object[] { 0.2f, 1.5f, 3 }, new object[] { U1SceneObjs.FOW.updateFrequency, U1SceneObjs.FOW.textureBlendTime, U1SceneObjs.FOW.blurIterations });
        Assert.True(LuaInterface.LuaFunction.CheckDeadLoop);
        Assert.Contains(log, l => l.StartsWith("Lua GC profile: "));
        // CheckDeadLoop is static, so it is turned off again after it has been checked.
        LuaInterface.LuaFunction.CheckDeadLoop = false;
    }

    [Fact]
    public void TestILRunTimeRunsTestlibAndAnOddCountFlipsTheSign()
    {
        int v = TestILRunTime(2);
        // Only the magnitude is fixed; the sign is taken from this first call and is not assumed.
        Assert.Equal(1, Math.Abs(v));
        Assert.Equal(v, TestILRunTime(4));
        Assert.Equal(-v, TestILRunTime(3));
        // The sign carries over between calls: counts 2 and 4 keep it, 3 flips it, and 1 flips it
        // back to v.
        Assert.Equal(v, TestILRunTime(1));
    }

    [Fact]
    public void QualityIsCappedByTheMachineAndStoredAndConfigsAreRead()
    {
        int machine = WELLANOPlatform.GetMachinePerformanceLevel();
        // U1Main() asked for 9, above any machine's level
        Assert.Equal(machine, QualitySettings.GetQualityLevel());
        Assert.Equal(machine, PlayerPrefs.GetInt("Game_GraphicsQuality", -1));
        Assert.Equal(400, Shader.globalMaximumLOD);
        // A negative level is stored as 0.
        LuaRun.Eval("LuaUtil.SetQualityLevel(-2)");
        Assert.Equal(0, PlayerPrefs.GetInt("Game_GraphicsQuality", -1));
        LuaRun.Eval("LuaUtil.SetQualityLevel(1)");
        // The cap applies to explicit levels too: on a machine at level 0 this reads 0, otherwise
        // 1.
        Assert.Equal(Math.Min(1, machine), QualitySettings.GetQualityLevel());
        PlayerPrefs.SetInt("Game_GraphicsQuality", 2);

        Assert.Equal(120, U1G.BGConfigManager.TryGetDouble("cuui_hp_bg_width"));
        Assert.Equal(15, U1G.BGConfigManager.unitLogicTickTimes);
        // A missing key returns the default given by the caller.
        Assert.Equal(7, U1G.BGConfigManager.TryGetDouble("cuui_missing", 7));
        Assert.Equal(1.0, Results("feature")[0]);
    }

    static void ScaleResolution(int designWidth, int designHeight)
    {
        // PerformanceCtrl is found by name in the assembly that holds LuaUtil and is called as a
        // static method, with true as its third argument.
        Type perf = typeof(LuaUtil).Assembly.GetType("PerformanceCtrl");
        perf.GetMethod("MobileScaleResolution").Invoke(null, new object[] { designWidth, designHeight, true });
    }

    [Fact]
    public void ResolutionKeepsTheDesignAreaAtTheScreenRatioAndFlipsWidthParityEachCall()
    {
        Screen.SetResolution(2340, 1080, true);
        LuaRun.Eval("LuaUtil.SetMobileScaleResolution(1280, 720)");
        Vector2 first = new Vector2(Screen.width, Screen.height);
        LuaRun.Eval("LuaUtil.SetMobileScaleResolution(1280, 720)");
        Vector2 second = new Vector2(Screen.width, Screen.height);
        Screen.SetResolution(1024, 768, true);
        ScaleResolution(1280, 720);
        Vector2 narrow = new Vector2(Screen.width, Screen.height);
        Screen.SetResolution(1280, 720, true);
        ScaleResolution(1280, 720);
        new GameObject("res").AddComponent<ResolutionUtil>();
        LuaRun.Frames(1);
        // On 2340x1080 the height 720 is kept and the width follows the ratio: 720*2340/1080 =
        // 1560, read as 1561 on the first call and 1560 on the second.
        Assert.Equal(new Vector2(1561, 720), first);
        Assert.Equal(new Vector2(1560, 720), second);
        // The 1024x768 screen is narrower than 16:9, so the width 1280 is kept and the height
        // becomes 1280*768/1024 = 960; the width reads 1281 on this third call.
        Assert.Equal(new Vector2(1281, 960), narrow);
        Assert.Equal(new Vector2(1280, 720), new Vector2(Screen.width, Screen.height));
    }

    [Fact]
    public void AoeShapesAreDrawnAsGizmosUntilTheyExpire()
    {
        GameObject go = new GameObject("debug");
        go.AddComponent<DebugAoeRange>().isOpenDebug = true;
        DebugAoeRange.SetCircleParam(new Vector3(10, 0, 5), 2);
        // The editor's scene view draws the gizmos.
        Gizmos.drawn.Clear();
        // Calls OnDrawGizmos directly, so the shapes are recorded in Gizmos.drawn without a scene
        // view.
        go.SendMessage("OnDrawGizmos");
        List<Gizmos.Shape> circle = new List<Gizmos.Shape>(Gizmos.drawn);
        // After 200 frames the circle has expired, so the second draw must record nothing.
        LuaRun.Frames(200);
        Gizmos.drawn.Clear();
        go.SendMessage("OnDrawGizmos");
        // 0.01 rad steps round the circle, and the closing line
        Assert.Equal(629, circle.Count);
        Assert.All(circle, s => Assert.Equal(Color.red, s.color));
        // Each segment starts 2 units from (10, 1, 5), to three decimals: the circle is drawn one
        // unit above the y = 0 that was passed in.
        Assert.All(circle, s => Assert.Equal(2, Vector3.Distance(s.a, new Vector3(10, 1, 5)), 3));
        Assert.Empty(Gizmos.drawn);
    }

    [Fact]
    public void CaptureScreenUtilWritesTheCaptureToAFile()
    {
        // Files already present are recorded first, so that only files written during this test
        // are counted.
        HashSet<string> before = new HashSet<string>(Directory.GetFiles(Application.persistentDataPath, "*.png"));
        GameObject go = new GameObject("capture");
        go.AddComponent<CaptureScreenUtil>();
        // 10 s before the first capture, then one every 5 s
        LuaRun.Frames(460);
        UnityEngine.Object.Destroy(go);
        // Destroy takes effect at the end of a frame, so one more frame runs before the folder is
        // listed.
        LuaRun.Frames(1);
        List<string> written = new List<string>(Directory.GetFiles(Application.persistentDataPath, "*.png"));
        written.RemoveAll(before.Contains);
        byte[] image = File.ReadAllBytes(Assert.Single(written));
        File.Delete(written[0]);
        // The file begins with the JPEG start-of-image marker FF D8.
        Assert.Equal(new byte[] { 0xFF, 0xD8 }, image[..2]);
    }

    /// <summary>
    /// Two public fields are enough to show that export and import keep both an int and a string.
    /// </summary>
    [Serializable]
    public class Settings : SerializableData
    {
        public int volume;
        public string name;
    }

    [Fact]
    public void PlatformHelpersAnswerForThisMachine()
    {
        Assert.True(U1G.InitWin32.IsThisProcessAvailable());
        new GameObject("pad").AddComponent<ConnectToIosController>();
        LuaRun.Frames(1);
        Assert.False(ConnectToIosController.IsConnectedOK());

        string file = Path.Combine(Application.persistentDataPath, "gm_settings.json");
        new Settings { volume = 7, name = "a" }.ExportToFile(file);
        Settings read = SerializableData.ImportFromFile<Settings>(file);
        File.Delete(file);
        Assert.Equal((7, "a"), (read.volume, read.name));
        // The file was deleted above, so this call builds a new instance whose volume has its
        // default of 0.
        Assert.Equal(0, SerializableData.ImportFromFileOrCreate<Settings>(file).volume);

        BGCUMessageArgs args = new BGCUMessageArgs();
        args.AddArg("shootSpeed", 30);
        Assert.Equal(30f, args.TryGetFloat("shootSpeed"));
        Assert.Equal(5f, args.TryGetFloat("missing", 5f));
        Assert.Equal(30, args.Clone().TryGetInt("shootSpeed"));
    }
}

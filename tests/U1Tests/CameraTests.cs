/*
 * Tests that run the camera Lua script and compare values it records, read back as formatted
 * strings so the comparisons are exact text. StartWithRig adds a camera controller and a message
 * processor to the /CamPosCtrl object and hands both to the Lua BattleCamera function. Other tests
 * build their own objects (a shake effect, a slot controller, a mirror) before advancing frames.
 * The class has no Dispose, so each test stops the run itself, usually through Read, which stops
 * it after evaluating.
 */
using UnityEngine;
using Xunit;

/// <summary>
/// Runs lua/camera/main.lua. The test does the battle scene's part: the camera rig's components
/// (and effect prefabs' CameraShakeEvent) that Lua is handed.
/// </summary>
public class CameraTests
{
    /// <summary>
    /// The rig is looked up by path once the run has started, and both components are added before
    /// BattleCamera is called, so Lua receives live instances.
    /// </summary>
    static void StartWithRig()
    {
        LuaRun.Start("camera");
        GameObject rig = GameObject.Find("/CamPosCtrl");
        BattleCameraController ctrl = rig.AddComponent<BattleCameraController>();
        BGCUMessageProcessor proc = rig.AddComponent<BGCUMessageProcessor>();
        GSEG.LuaScriptMgr.GetLuaFunction("BattleCamera").Call(proc, ctrl);
    }

    /// <summary>
    /// Returns the first value of the expression cast to string, so every expression passed here
    /// builds a string with tostring, string.format or ".." concatenation. After Read, no more Lua
    /// can be evaluated in that test.
    /// </summary>
    static string Read(string expr)
    {
        string value = (string)LuaRun.Eval("return " + expr)[0];
        LuaRun.Stop();
        return value;
    }

    [Fact]
    public void BattleCameraZoomsToItsConfigAndSettlesAfterAShake()
    {
        StartWithRig();
        LuaRun.Frames(30);
        // Read before Read is called, because Read stops the run.
        Vector3 settled = GameObject.Find("/CamPosCtrl/mainCamera").transform.localPosition;
        Assert.Equal("20.00,-20.00", Read("string.format('%.2f,%.2f', zoomY, zoomZ)"));
        Assert.Equal("(0.00, 20.00, -20.00)", settled.ToString("F2"));
    }

    [Fact]
    public void ShakeLastsItsDurationAndAMoveEndsWithinIt()
    {
        StartWithRig();
        LuaRun.Frames(41);
        // 0.25 s at 1/30 s frames: 7 frames of jitter; the move takes its share of the time left each frame.
        Assert.Equal("7,1.385,3.000", Read("shakeFrames..','..string.format('%.3f,%.3f', moveMidX, moveEndX)"));
    }

    [Fact]
    public void AccelerationStopsAtTheRightBorder()
    {
        StartWithRig();
        LuaRun.Frames(130);
        // maxX is the largest camera x the script saw over 130 frames; it holds at 5 rather than
        // passing the border.
        Assert.Equal("5.000", Read("string.format('%.3f', maxX)"));
    }

    [Fact]
    public void GridModeShakeComesFromAnEffectInView()
    {
        LuaRun.Start("camera");
        // This switches to grid mode for this test only; it is set back to 0, 0 before the run
        // stops, so later tests do not start in grid mode.
        LuaRun.Eval("LuaUtil.SetCurrentRaceIDAndGameType(1, 1)");
        GameObject efx = new GameObject("efx_shake");
        efx.transform.position = new Vector3(0, 0, 10);
        CameraShakeEvent shake = efx.AddComponent<CameraShakeEvent>();
        shake.duration = 0.5f;
        shake.intensity = 2f;
        LuaRun.Frames(2);
        // The first query reports the effect's duration 0.5 and intensity 2; the second returns
        // false, so the same shake is not reported twice.
        string first = (string)LuaRun.Eval("local has, d, i = BGCameraCtrlGGG.HasCameraShakeEvent(0, 0, 0, 0) return tostring(has)..','..d..','..i")[0];
        string again = (string)LuaRun.Eval("return tostring(BGCameraCtrlGGG.HasCameraShakeEvent(0, 0, 0, 0))")[0];
        LuaRun.Eval("LuaUtil.SetCurrentRaceIDAndGameType(0, 0)");
        LuaRun.Stop();
        Assert.Equal("true,0.5,2", first);
        Assert.Equal("false", again);
    }

    [Fact]
    public void FrustumHoldsOnlyPointsInFrontWithinTheAngleAndFarPlane()
    {
        LuaRun.Start("camera");
        // Only the point in front within the angle and far plane is held; the points behind, aside
        // and beyond the far plane are not.
        Assert.Equal("true,false,false,false", Read("tostring(inFront)..','..tostring(behind)..','..tostring(aside)..','..tostring(beyondFar)"));
    }

    [Fact]
    public void CameraHelpersSwitchByRequestersLerpSlotsAndMirror()
    {
        LuaRun.Start("camera");
        GameObject cam = GameObject.Find("/CamPosCtrl/mainCamera");
        GSCameraSlotsCtrl slots = cam.AddComponent<GSCameraSlotsCtrl>();
        slots.positionLerp = AnimationCurve.Linear(0, 0, 1, 1);
        slots.curves = new[] { new GSCameraSlotsCtrl.NamedCurve { name = "ease", curve = AnimationCurve.Linear(0, 0, 1, 2) } };
        GSEG.LuaScriptMgr.GetLuaFunction("CameraSlots").Call(slots);
        cam.AddComponent<CameraLRMirror>();
        LuaRun.Frames(1);
        // With CameraLRMirror added and one frame run, a point at world x 1 is expected to land
        // left of the viewport centre.
        float mirroredX = cam.GetComponent<Camera>().WorldToViewportPoint(new Vector3(1, 0, 5)).x;
        Assert.Equal("true,true,true,5,1,-1", Read("tostring(onWithA)..','..tostring(offWithNone)..','..tostring(onWithB)..','..slotX..','..namedCurve..','..unknownCurve"));
        Assert.True(mirroredX < 0.5f);
    }
}

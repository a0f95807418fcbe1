using System.Collections.Generic;
using UnityEngine;
using UnityEngine.XR.iOS;
using WELLANO.ARKit;

/// <summary>
/// The AR mode manager over the ARKit session: AR mode runs the session (options from ARKitConfig),
/// the flags, world scale, sound offsets and clip planes are kept, hit tests go to the session and
/// the AR camera stays at the origin.
/// </summary>
public class U1ARMgr
{
    static bool s_prepareARMode = false;
    static bool s_arMode = false;
    static bool s_worldScaleActive = false;
    static float s_scale = 1.0f;
    static float s_soundMaxOffsetBase = 0.0f;
    static float s_soundMaxOffset = 1.0f;

    public static void SetPrepareARMode(bool value)
    {
        s_prepareARMode = value;
    }

    // Runs the AR session with the options ARKitConfig picks.
    public static void Init()
    {
        s_arMode = true;
        ARKitWorldTrackingSessionConfiguration config = new ARKitWorldTrackingSessionConfiguration(ARKitConfig.GetAlignmentOptions(), ARKitConfig.GetPlaneOptions(), true, true);
        UnityARSessionNativeInterface.GetARSessionNativeInterface().RunWithConfigAndOptions(config, ARKitConfig.GetRunOptions());
    }

    public static void Close()
    {
        s_arMode = false;
        s_prepareARMode = false;
        UnityARSessionNativeInterface.GetARSessionNativeInterface().Pause();
    }

    public static void CameraSetClipPlanes(float near, float far)
    {
        U1SceneObjs.U1MainCamera.nearClipPlane = near;
        U1SceneObjs.U1MainCamera.farClipPlane = far;
    }

    // The nearest hit of the session at the viewport point, or null when it hits nothing.
    public static LuaARHitTestResult ARHitTestWithAnchor(float x, float y, ARHitTestResultType type)
    {
        ARPoint point = new ARPoint { x = x, y = y };
        List<ARHitTestResult> hits = UnityARSessionNativeInterface.GetARSessionNativeInterface().HitTest(point, type);
        if (hits.Count == 0)
        {
            return null;
        }
        LuaARHitTestResult result = new LuaARHitTestResult();
        result.matrix = hits[0].worldTransform;
        result.position = UnityARMatrixOps.GetPosition(result.matrix);
        result.rotation = UnityARMatrixOps.GetRotation(result.matrix);
        return result;
    }

    public static Vector3 GetARCamPosition()
    {
        return Vector3.zero;
    }

    public static Quaternion GetARCamRotation()
    {
        return Quaternion.identity;
    }

    public static Transform GetARAnchor()
    {
        return null;
    }

    public static Transform GetARUIAnchor()
    {
        return null;
    }

    public static void ActiveWorldScale(bool active)
    {
        s_worldScaleActive = active;
    }

    public static void SetScale(float s)
    {
        s_scale = s;
    }

    // Effects placed in the AR world are scaled by this; 1 outside AR or with world scale off.
    public float GetScale()
    {
        return s_arMode && s_worldScaleActive ? s_scale : 1.0f;
    }

    public static void SetSoundMaxOffsetBase(float offsetBase)
    {
        s_soundMaxOffsetBase = offsetBase;
    }

    public static void SetSoundMaxOffset(float offsetMulti)
    {
        s_soundMaxOffset = offsetMulti;
    }

    public void OnUpdate(float deltaTime)
    {
    }

    public void OnGameRestart()
    {
        Close();
        s_worldScaleActive = false;
        s_scale = 1.0f;
    }
}

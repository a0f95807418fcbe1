/*
 * Static wrapper methods for AR: they switch AR mode on and off, hit-test, read the AR camera and
 * anchors, set world scale, clip planes and sound offsets, and toggle AR-related components on
 * known scene objects. Most calls go straight to U1ARMgr. The only state here is sEnableAR, which
 * only EnableARMode sets and which EnableUnityARVideo checks. InitARMode and CloseARMode can also
 * be called directly, and then they leave that flag unchanged.
 */
using UnityEngine;
using UnityEngine.XR.iOS;
using UnityEngine.SceneManagement;
using UnityStandardAssets.ImageEffects;
using System.Collections.Generic;
using UnityEngine.EventSystems;

public class LuaARUtil
{
    /// <summary>
    /// Holds the value last passed to EnableARMode and is false until it is first called, whatever
    /// U1ARMgr's real state is.
    /// </summary>
    private static bool sEnableAR = false;

    public static void EnablePrepareARMode(bool value)
    {
        U1ARMgr.SetPrepareARMode(value);
    }

    public static bool EnableARMode(bool val)
    {
        sEnableAR = val;
        // The flag is set before Init or Close runs, so IsARMode reports the new value even while
        // that call is still running.
        if (sEnableAR)
        {
            InitARMode();
        }
        else
        {
            CloseARMode();
        }

        return sEnableAR;
    }

    public static void InitARMode()
    {
        U1ARMgr.Init();
    }

    public static void CloseARMode()
    {
        U1ARMgr.Close();
    }

    public static bool IsARMode()
    {
        return sEnableAR;
    }

    public static void ARAmbientSetting(float baseAmbient, float mulAmbient)
    {
    }

    public static void CameraSetClipPlanes(float near, float far)
    {
        U1ARMgr.CameraSetClipPlanes(near, far);
    }

    public static void EnableUnityARVideo(bool enable)
    {
        // Does nothing unless the last EnableARMode call passed true, even if the main camera has
        // a UnityARVideo component.
        if (!IsARMode())
            return;
        UnityARVideo arVideo = U1SceneObjs.U1MainCamera.GetComponent<UnityARVideo>();
        if (arVideo)
        {
            arVideo.enabled = enable;
        }
    }

    /// 锚点检测
    public static LuaARHitTestResult ARHitTestWithAnchor(float x, float y, int arTRtype)
    {
        // The int is cast to the enum as it is, so a value that names no ARHitTestResultType
        // member still passes through to U1ARMgr.
        return U1ARMgr.ARHitTestWithAnchor(x, y, (ARHitTestResultType) arTRtype);
    }

    public static Vector3 ARCamGetPosition()
    {
        return U1ARMgr.GetARCamPosition();
    }

    public static Quaternion ARCamGetRotation()
    {
        return U1ARMgr.GetARCamRotation();
    }

    public static Transform GetARAnchor()
    {
        return U1ARMgr.GetARAnchor();
    }

    /// 返回近裁面处的锚点，需要在LateUpdate中获取
    public static Transform GetUIAnchor()
    {
        return U1ARMgr.GetARUIAnchor();
    }

    public static void ToggleWorldScale(bool active)
    {
        U1ARMgr.ActiveWorldScale(active);
    }

    public static void SetARWorldScale(float s)
    {
        U1ARMgr.SetScale(s);
    }

    public static void ToggleDebugPanel(bool open)
    {
        var cmp = U1SceneObjs.U1MainCamera.gameObject.GetComponent<UnityARKitControl>();
        // Adding only when the component is missing keeps at most one UnityARKitControl added this
        // way, and repeated calls to open do nothing more.
        if (open)
        {
            if (cmp == null)
            {
                cmp = Camera.main.gameObject.AddComponent<UnityARKitControl>();
            }
        }
        else if (cmp != null)
        {
            GameObject.Destroy(cmp);
        }
    }

    public static void ToggleAnchorLight(bool open)
    {
        // Looks the light up by its absolute hierarchy path, so a renamed or moved light, or an
        // inactive one, is not found and the call returns silently.
        GameObject dllightGo = GameObject.Find("/TopDownLevel/Directional light");
        if (dllightGo == null)
            return;

        if (open)
        {
            // Adding only when the component is absent keeps at most one UnityARAmbient on the
            // light. Unity's Destroy below takes effect at the end of the frame.
            if (dllightGo.GetComponent<UnityARAmbient>() == null)
            {
                dllightGo.AddComponent<UnityARAmbient>();
            }
        }
        else
        {
            if (dllightGo.GetComponent<UnityARAmbient>() != null)
            {
                GameObject.Destroy(dllightGo.GetComponent<UnityARAmbient>());
            }
        }
    }

    public static Vector3 MatMulVec3(Matrix4x4 mat, Vector3 vec3)
    {
        // With w set to 1 the matrix's translation applies, and the Vector4 result becomes a
        // Vector3 by dropping w. For example, a pure translation by (1,2,3) maps (0,0,0) to
        // (1,2,3).
        return mat*new Vector4(vec3.x, vec3.y, vec3.z, 1);
    }

    public static Quaternion MatMulQuater(Matrix4x4 mat, Quaternion quater)
    {
        // Turns the quaternion into a rotation-only matrix so it can be combined with mat. The
        // rotation is then read back from the product.
        Matrix4x4 m4 = Matrix4x4.TRS(Vector3.zero, quater, Vector3.one);
        return UnityARMatrixOps.GetRotation(mat*m4);
    }

    public static GameObject[] RaycastObjs(Vector2 scenePos)
    {
        PointerEventData pointerData = new PointerEventData(EventSystem.current);
        pointerData.position = scenePos;
        List<RaycastResult> results = new List<RaycastResult>();
        // Asks every raycaster in the current EventSystem for hits at the screen position. The
        // array keeps the order RaycastAll leaves the hits in, and no hits gives an empty array.
        EventSystem.current.RaycastAll(pointerData, results);
        GameObject[] gos = new GameObject[results.Count];
        for (int i = 0; i < results.Count; ++i)
        {
            gos[i] = results[i].gameObject;
        }

        return gos;
    }

    /// after instantiating prefab, need init it for customized shader
    public static void InitializeARPlanePrefab(GameObject obj)
    {
        UnityARUtility.InitializePlanePrefab(obj);
    }

    public static void BeginScanEffect()
    {
        // FindObjectsOfType returns only active components, so scan effects on inactive objects
        // are not started.
        ARSceneScanCom[] arscanComs = Object.FindObjectsOfType<ARSceneScanCom>();
        foreach (var arscanCom in arscanComs)
        {
            arscanCom.BeginPlay();
        }
    }

    public static void SetBloomEffect(bool isEnable)
    {
        GameObject camObj = GameObject.Find("/CamPosCtrl/mainCamera");
        if (camObj)
        {
            var bloomEffect = camObj.GetComponent<BloomAndFlares>();
            if (bloomEffect)
            {
                bloomEffect.enabled = isEnable;
                // Disabling also sets bloomIntensity to 0. Enabling does not change the intensity,
                // so after a disable it stays at 0 until something sets it again.
                if (!isEnable)
                {
                    bloomEffect.bloomIntensity = 0.0f;
                }
            }
        }
    }

    public static void SetSoundMaxOffsetBase(float offsetBase)
    {
        U1ARMgr.SetSoundMaxOffsetBase(offsetBase);
    }

    public static void SetSoundMaxOffset(float offsetMulti)
    {
        U1ARMgr.SetSoundMaxOffset(offsetMulti);
    }
}

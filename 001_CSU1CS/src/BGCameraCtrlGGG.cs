/*
 * Static camera helper. Update refreshes the cached world-to-clip matrix only in a GGG battle, and
 * IsPositionInCamera tests points against that cached matrix, so results go stale if Update stops
 * running. It also tracks which chessboard slot the camera shows, converts offsets through the
 * camera parent's frame, and holds one pending shake request that a reader consumes.
 */
using WELLANO;
using UnityEngine;


/// <summary>
/// 相机管理类：
///     1.判断位置是否在当前相机所在的棋盘位置或视锥体内
///     2.相机局部偏移转换为世界偏移
///     3.记录相机抖动事件
/// </summary>
public class BGCameraCtrlGGG
{
    public static Camera mainCamera;
    /// <summary>
    /// Stays identity until Update first runs, so early visibility tests check against the unit
    /// cube around the origin.
    /// </summary>
    static Matrix4x4 worldToClipMatrix = Matrix4x4.identity;
    public static int curCameraSlotIdx = 0;

    private static ShakeCameraEvent cameraShakeEvent;

    private static float shakeDuration = 0f;
    private static float shakeIntensity = 0f;
    private static float shakeDelay = 0f;
    private static bool hasShakeEvent = false;
    private static GSCameraShakeType shakeType = GSCameraShakeType.Origin;

    public BGCameraCtrlGGG()
    {
    }

    public static void SetMainCamera(Camera camera)
    {
        mainCamera = camera;
        //mainCamera可能会丢失，因此在update里不断检查，一旦不存在应当查找并设置
    }


    public static bool IsServePosInCamera(CSPoint2D pos)
    {
        return curCameraSlotIdx == BattleLogicUtil.GetChessBoardIdxByWoldPos(pos);
    }

    //判断世界坐标是否在相机视锥体内
    public static bool IsPositionInCamera(Vector3 pos)
    {

        // A point is visible when its clip x, y and z all lie within -w..w. For example, clip
        // (0.5, 0, 0.2, 1) passes and (1.5, 0, 0, 1) fails.
        Vector4 clipPos = new Vector4(pos.x, pos.y, pos.z, 1);
        clipPos = worldToClipMatrix * clipPos;
        //视角体内判定
        if (clipPos.x < -clipPos.w || clipPos.x > clipPos.w
            || clipPos.y < -clipPos.w || clipPos.y > clipPos.w
            || clipPos.z < -clipPos.w || clipPos.z > clipPos.w)
        {
            return false;
        }
        return true;
    }

    /// <summary>
    /// 相机在水平方向和垂直方向如果有一定偏移，特效方面使用需要将偏移转换到世界坐标
    /// </summary>
    public static Vector3 LocalOffsetToWorldOffset(Vector3 lOffset)
    {
        if (mainCamera == null)
        {
            return Vector3.zero;
        }
        Transform parentT = mainCamera.transform.parent;
        if (parentT == null)
        {
            return lOffset;
        }
        Matrix4x4 localToWorldMat = parentT.localToWorldMatrix;
        // MultiplyVector applies the parent's rotation and scale but not its position.
        Vector3 wOffset = localToWorldMat.MultiplyVector(lOffset);
        return wOffset;
    }

    public static void Update()
    {
        //试炼之塔不修改相机状态
        if (!BattleLogicUtil.CurIsGGGBattle())
        {
            return;
        }


        if (mainCamera == null)
        {
            // Falls back to Camera.main whenever the stored camera is missing or destroyed.
            mainCamera = Camera.main;
        }
        if (mainCamera != null)
        {
            worldToClipMatrix = mainCamera.projectionMatrix * mainCamera.worldToCameraMatrix;
        }
    }

    public static void SetCurCameraSlotIdx(int slotIdx)
    {
        curCameraSlotIdx = slotIdx;
    }

    #region 相机抖动

    //相机抖动
    public static void OnTriggerCameraShake(float duration, float intensity, float delay = 0f, WELLANO.GSCameraShakeType type = WELLANO.GSCameraShakeType.Origin)
    {
        // A newer trigger overwrites any request not yet read, so only one shake is held.
        shakeDuration = duration;
        shakeIntensity = intensity;
        shakeDelay = delay;
        shakeType = type;
        hasShakeEvent = true;
    }

    public static bool HasCameraShakeEvent(out float duration, out float intensity, out float delay, out int sType)
    {
        duration = shakeDuration;
        intensity = shakeIntensity;
        delay = shakeDelay;
        sType = (int)shakeType;
        var rtype = hasShakeEvent;
        // Clearing the flag makes each trigger report true to just one caller.
        hasShakeEvent = false;
        return rtype;
    }
    #endregion
}

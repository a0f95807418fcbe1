/*
 * Converts world positions into a frame rotated by the main camera's yaw. Init caches the cosine
 * and sine of the camera's Y Euler angle. Each public method calls Init lazily on first use, and
 * then rotates x and z by that angle while y is left unchanged. For example, at a yaw of 90
 * degrees cos is 0 and sin is 1, so world (x, y, z) becomes (-z, y, x). The angle is read only
 * once, so later camera turns are not seen unless Init is called again.
 */
using UnityEngine;

class MainCameraTransformUtilMgr : U1MonoSingleton<MainCameraTransformUtilMgr>
{
    public bool isInit = false;
    /// <summary>
    /// The value 1 is replaced by Init before any conversion reads it.
    /// </summary>
    public float cameraSpaceInWorldRotateCos = 1f;
    public float cameraSpaceInWorldRotateSin = 1f;

    public void Init()
    {
        Vector3 cameraSpaceRotation = Camera.main.transform.rotation.eulerAngles;
        float ang = cameraSpaceRotation.y * Mathf.Deg2Rad;
        this.cameraSpaceInWorldRotateCos = Mathf.Cos(ang);
        this.cameraSpaceInWorldRotateSin = Mathf.Sin(ang);

        isInit = true;
    }

    public Vector3 GetCameraSpacePosFromWorld(Vector3 worldPos)
    {
        if (!isInit)
        {
            Init();
        }
        return new Vector3(worldPos.x * cameraSpaceInWorldRotateCos - worldPos.z * cameraSpaceInWorldRotateSin, worldPos.y,
        worldPos.x * cameraSpaceInWorldRotateSin + worldPos.z * cameraSpaceInWorldRotateCos);
    }

    /// <summary>
    /// Returns only the rotated x of the unit's transform, or 0 when no component cache is
    /// registered for the ID.
    /// </summary>
    public float GetUnitXPosInCameraSpace(int u3dObjID)
    {
        if (!isInit)
        {
            Init();
        }
        BGCUCompCache unitCacheComp = BGObjectInstanceIDManager.GetInstance().GetCompCacheBy(u3dObjID);
        if (unitCacheComp == null)
            return 0;
        Vector3 worldPos = unitCacheComp.CTransform.position;
        float cameraSpaceX = worldPos.x * cameraSpaceInWorldRotateCos - worldPos.z * cameraSpaceInWorldRotateSin;
        return cameraSpaceX;
    }

    /// <summary>
    /// Same rotation as GetCameraSpacePosFromWorld, keeping only z; it returns 0 for an unknown
    /// unit.
    /// </summary>
    public float GetUnitZPosInCameraSpace(int u3dObjID)
    {
        if (!isInit)
        {
            Init();
        }
        BGCUCompCache unitCacheComp = BGObjectInstanceIDManager.GetInstance().GetCompCacheBy(u3dObjID);
        if (unitCacheComp == null)
            return 0;
        Vector3 worldPos = unitCacheComp.CTransform.position;
        float cameraSpaceZ = worldPos.x * cameraSpaceInWorldRotateSin + worldPos.z * cameraSpaceInWorldRotateCos;
        return cameraSpaceZ;
    }
}

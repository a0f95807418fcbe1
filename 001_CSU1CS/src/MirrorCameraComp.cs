using UnityEngine;

/// <summary>
/// Keeps a child camera (the health bar camera) projecting like its parent camera.
/// </summary>
public class MirrorCameraComp : MonoBehaviour
{
    Camera mCamera;
    Camera mParentCamera;

    void Start()
    {
        mCamera = GetComponent<Camera>();
        if (transform.parent != null)
        {
            mParentCamera = transform.parent.GetComponent<Camera>();
        }
    }

    void LateUpdate()
    {
        if (mCamera == null || mParentCamera == null)
        {
            return;
        }
        mCamera.fieldOfView = mParentCamera.fieldOfView;
        mCamera.nearClipPlane = mParentCamera.nearClipPlane;
        mCamera.farClipPlane = mParentCamera.farClipPlane;
        mCamera.rect = mParentCamera.rect;
    }
}

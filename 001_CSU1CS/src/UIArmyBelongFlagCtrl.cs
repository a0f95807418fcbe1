/*
 * Keeps a foot line on a unit and a UI panel pinned to the line's weld point. Display looks up the
 * unit's transform from the object ID and turns on per-frame updates. Update moves the line to the
 * unit, scales the panel by the unit's depth in the main camera, and repositions the panel. It
 * also grows the line's height from 0 to the requested value. Clear or disabling stops all of this
 * until Display is called again.
 */
using UnityEngine;

public class UIArmyBelongFlagCtrl : MonoBehaviour {

    /// <summary>
    /// Update does nothing until Display succeeds. Clear resets this flag.
    /// </summary>
    private bool isDisplay = false;

    private int mU3DObjID;
    private Transform mUnitTr;
    private Transform mFootLineTr;
    private Transform mLineWeldPointTr;
    private Transform mUITeamTr;

    private Transform mUIRootTr;
    private Camera mUICamera;

    private Transform mLineRootTr;
    private Vector3 mLineRootOriginScale;

    private bool mNeedScale = false;
    private float mScaleEnd = 1f;
    private float mScaleSpeed = 1f;

    /// <summary>
    /// Holds the share of scale the panel loses at the far depth, set to 1 - uiZoomScaleMin in
    /// Display.
    /// </summary>
    private float mUIZoomScale = 0.6f;

    /// <summary>
    /// Depths in camera space are clamped to the band from 70 to 106, which is 36 units wide.
    /// </summary>
    private static float BarScaleZNearPosInCameraSpace = 70f;
    private static float BarScaleZFarPosInCameraSpace = 106f;

    private static float BarScalePosInCameraSpaceDist = BarScaleZFarPosInCameraSpace - BarScaleZNearPosInCameraSpace;

    void Start()
    {
        mFootLineTr = transform;
        mLineRootTr = mFootLineTr.Find("line_root");
        mLineRootOriginScale = mLineRootTr.localScale;
        mLineWeldPointTr = mLineRootTr.Find("line/weld_point");

        // The line starts flat, with y scale 0, and UpdateLineScaleAnim grows it back after
        // Display.
        mLineRootTr.localScale = new Vector3(mLineRootOriginScale.x, 0 , mLineRootOriginScale.z);
    }

    void OnEnable()
    {
        if (null != mLineRootTr)
        {
            // The null check is needed because Unity calls OnEnable before Start, when mLineRootTr
            // is not yet found. On later enables the line is flattened again.
            mLineRootTr.localScale = new Vector3(mLineRootOriginScale.x, 0, mLineRootOriginScale.z);
        }
    }

    void OnDisable()
    {
        Clear();
    }

    /// <summary>
    /// Stops tracking and growth. The line keeps whatever scale it has reached until the next
    /// OnEnable.
    /// </summary>
    public void Clear()
    {
        mUnitTr = null;
        isDisplay = false;
        mNeedScale = false;
    }

    public void Display(int u3dObjID, Camera uiCamera, Transform uiRootTr, Transform uiTeamTr, float heightScale, float duration, float uiZoomScaleMin)
    {
        var cache = BGObjectInstanceIDManager.GetInstance().GetCompCacheBy(u3dObjID);
        // An unknown object ID leaves the current state unchanged, including any earlier display.
        if (null == cache)
        {
            return;
        }
            
        isDisplay = true;
        mU3DObjID = u3dObjID;
        mUnitTr = cache.CTransform;
        mUICamera = uiCamera;
        mUIRootTr = uiRootTr;
        mUITeamTr = uiTeamTr;

        mNeedScale = true;
        // A height of 2 over 0.5 seconds gives a growth speed of 4 per second.
        mScaleSpeed = heightScale / duration;
        mScaleEnd = heightScale;

        mUIZoomScale = 1f - uiZoomScaleMin;
    }

    private void UpdateUIScale()
    {
        float ZPosInCameraSpace = MainCameraTransformUtilMgr.Instance.GetUnitZPosInCameraSpace(mU3DObjID);
        ZPosInCameraSpace = Mathf.Clamp(ZPosInCameraSpace, BarScaleZNearPosInCameraSpace, BarScaleZFarPosInCameraSpace);

        // For depth 88 and uiZoomScaleMin 0.6, the lerp is (88 - 70) / 36 = 0.5 and the scale is 1
        // - 0.5 * 0.4 = 0.8. At depth 70 or nearer the scale is 1. At 106 or farther it is 0.6.
        float scaleZPosLerp = (ZPosInCameraSpace - BarScaleZNearPosInCameraSpace) / BarScalePosInCameraSpaceDist;
        float finalScale = 1f - scaleZPosLerp * mUIZoomScale;
        mUIRootTr.localScale = new Vector3(finalScale, finalScale, finalScale);
    }

    private void UpdateUIPos()
    {
        if (Camera.main == null)
        {
            return;
        }

        // The root ends at the weld point plus its current offset from mUITeamTr. That is where
        // the root must be for mUITeamTr, if it moves with the root, to land on the weld point.
        Vector3 offset = new Vector3(mUIRootTr.position.x - mUITeamTr.position.x, mUIRootTr.position.y - mUITeamTr.position.y, mUIRootTr.position.z - mUITeamTr.position.z);
        Vector3 weldScreenPos = Camera.main.WorldToScreenPoint(mLineWeldPointTr.position);
        // Adding 0.5 and truncating rounds each non-negative coordinate to the nearest whole
        // pixel, so the panel snaps to pixel positions.
        Vector3 weldScreenPosInt = new Vector3(  (int)(weldScreenPos.x + 0.5f)
                                               , (int)(weldScreenPos.y + 0.5f)
                                               , (int)(weldScreenPos.z + 0.5f));
        // The main-camera screen point is turned back into world space through the UI camera,
        // putting the panel in the UI's space.
        Vector3 offsetWorldPos = mUICamera.ScreenToWorldPoint(weldScreenPosInt);
        mUIRootTr.position = new Vector3(offsetWorldPos.x + offset.x, offsetWorldPos.y + offset.y, offsetWorldPos.z + offset.z);
    }

    private void UpdateLineScaleAnim()
    {
        if (!mNeedScale)
        {
            return;
        }

        float ynew = mLineRootTr.localScale.y + Time.deltaTime * mScaleSpeed;
        mLineRootTr.localScale = new Vector3(mLineRootOriginScale.x, ynew, mLineRootOriginScale.z);

        // The step is not clamped, so the last frame can overshoot mScaleEnd by up to one frame's
        // growth.
        if(ynew >= mScaleEnd)
        {
            mNeedScale = false;
        }
    }

    void Update()
    {
        if (!isDisplay)
        {
            return;
        }

        if (null != mUnitTr)
        {
            // The line follows the unit first, so the weld point reflects the unit's current spot.
            // The panel is placed before this frame's line growth, so during growth it follows the
            // previous frame's line height.
            mFootLineTr.position = mUnitTr.position;
            UpdateUIScale();
            UpdateUIPos();
            UpdateLineScaleAnim();
        }
    }

    void Destroy()
    {
        Clear();
    }
}

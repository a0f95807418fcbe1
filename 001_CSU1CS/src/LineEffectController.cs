using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// A line effect (lightning) drawn with the LineRenderer from the attacker's anchor through each
/// target's anchor while Actived. Units are given by object instance id and anchor name.
/// </summary>
public class LineEffectController : WELLANOMonoBehaviour
{
    public LineEffectState state = LineEffectState.InActive;

    Transform mAtker;
    List<Transform> mTargets = new List<Transform>();
    float mLineLength = 0;

    static Transform FindAnchor(int objID, string anchor)
    {
        GameObject obj = U1G.s_objIDMgr.GetObjectByInstanceID(objID);
        if (obj == null)
        {
            return null;
        }
        Transform t = LuaUtil.GetAnchorPoint(obj.transform, anchor);
        return t != null ? t : obj.transform;
    }

    public void SetAtker(int objID, string anchor)
    {
        mAtker = FindAnchor(objID, anchor);
    }

    public void AddTarget(int objID, string anchor)
    {
        Transform t = FindAnchor(objID, anchor);
        if (t != null)
        {
            mTargets.Add(t);
        }
    }

    public void UpdateState(LineEffectState newState)
    {
        state = newState;
        if (state == LineEffectState.InActive)
        {
            mAtker = null;
            mTargets.Clear();
            mLineLength = 0;
        }
        LineRenderer line = GetComponent<LineRenderer>();
        if (line != null)
        {
            line.enabled = state == LineEffectState.Actived;
        }
        LateUpdate();
    }

    // Length of the line through all points, as last drawn.
    public float GetLineLength()
    {
        return mLineLength;
    }

    void LateUpdate()
    {
        if (state != LineEffectState.Actived || mAtker == null)
        {
            return;
        }
        LineRenderer line = GetComponent<LineRenderer>();
        if (line != null)
        {
            line.SetVertexCount(mTargets.Count + 1);
            line.SetPosition(0, mAtker.position);
        }
        mLineLength = 0;
        Vector3 last = mAtker.position;
        for (int i = 0; i < mTargets.Count; i++)
        {
            // A destroyed target keeps the line at the last point.
            Vector3 pos = mTargets[i] != null ? mTargets[i].position : last;
            mLineLength += Vector3.Distance(last, pos);
            if (line != null)
            {
                line.SetPosition(i + 1, pos);
            }
            last = pos;
        }
    }
}

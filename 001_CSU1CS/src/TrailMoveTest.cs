/*
 * Moves its object every frame along a fixed local direction until mStop is set.
 */
using UnityEngine;

public class TrailMoveTest : MonoBehaviour 
{
    public Vector3 mMoveDir = new Vector3(1, 0, 0);
    public float mSpeed = 0.01f;
    public bool mStop = false;
    private Transform mTargetTrans;
    Vector3 mDir;
	// Use this for initialization
	void Start () 
    {
        mTargetTrans = transform;
        mDir = mMoveDir;
        // Normalized once, so later edits to mMoveDir do nothing; mSpeed is units per frame, not
        // per second.
        mDir.Normalize();
	}
	
	// Update is called once per frame
	void Update () 
    {
        if (!mStop)
        {
            mTargetTrans.localPosition = mTargetTrans.localPosition + mSpeed  * mDir;
        }
    }
}

/*
 * Moves its object along a Bézier curve from beginPos under its parent to a target, over totalTime
 * seconds. CreateBezier builds the curve and restarts the timer. LateUpdate advances the timer,
 * places the object and turns it along its motion, then holds it at the end point. After each
 * enable, the first LateUpdate rebuilds the curve and resets the trails if a target transform is
 * set. SetTargetPos moves the end of an existing curve without restarting the timer.
 */
using UnityEngine;
using PigeonCoopToolkit.Effects.Trails;

public class BezierController : WELLANOMonoBehaviour {

	public Vector3 offset = Vector3.zero;
	public Vector3 beginPos;
	/// <summary>
	/// Shape offsets in parent-local units, scaled by the start-to-end distance: with distance 10,
	/// p1 of (0, 0.3, 0) places the second control point 3 units above beginPos.
	/// </summary>
	public Vector3 p1;
	public Vector3 p2;

	public Transform targetTransform;

	public float totalTime;
	public AnimationCurve speedCurve;
	Transform _mTransform;

	protected Bezier bezier;
	protected float timer = 0.0f;

	public bool bDrawGizmos = false;
	protected bool reInitialize = true;
	TrailRenderer_Base[] mTrails;

	TrailRenderer_Base[] MTrails
	{
		get
		{
			if (mTrails == null)
			{
				mTrails = GetComponentsInChildren<TrailRenderer_Base>();
			}
			return mTrails;
		}
	}

	void Awake()
	{
		_mTransform = transform;
	}

	bool hasCreateBezierBefore = false;
	void OnEnable()
	{
		reInitialize = true;
		hasCreateBezierBefore = false;
	}

	Vector3 targetPos = Vector3.zero;
	public void SetTargetTrans(Transform t)
	{
		targetTransform = t;
		// Only the current position is captured; later movement of the transform is ignored until
		// the curve is rebuilt.
		targetPos = targetTransform.position;
	}

	public void SetTargetPos(Vector3 p)
	{
		if (!hasCreateBezierBefore) return;
		targetPos = p;
		CreateBezierImpl(offset);
	}

	public void CreateBezier(Vector3 offset) {
		timer = 0.0f;

		CreateBezierImpl(offset);

		transform.localPosition = beginPos;
	}

	protected void CreateBezierImpl(Vector3 offset)
	{
		hasCreateBezierBefore = true;
		this.offset = offset;
		Vector3 originParentScale = transform.parent.localScale;
		// The parent's scale is set to one so that TransformPoint applies only its position and
		// rotation. beginPos is scaled by the x component alone, and the original scale is
		// restored at the end. A parent is required.
		transform.parent.localScale = Vector3.one;
		Vector3 p0 = transform.parent.TransformPoint(beginPos * originParentScale.x);

		Vector3 p3 = targetPos + offset * U1G.U1ARMgr.GetScale();
		if (bDrawGizmos && targetTransform != null)
		{
			p3 = targetTransform.position + offset * U1G.U1ARMgr.GetScale();
		}
		float length = Vector3.Distance(p0, p3);

		Vector3 p1Local = transform.parent.TransformPoint(beginPos + this.p1 * length);

		Vector3 p2Local = transform.parent.InverseTransformPoint(p3) + this.p2 * length;
		Vector3 p2 = transform.parent.TransformPoint(p2Local);

		bezier = new Bezier(p0, p1Local, p2, p3, speedCurve);
		transform.parent.localScale = originParentScale;
	}

	void LateUpdate() {
		if (reInitialize)
		{
            if (targetTransform != null)
            {
                CreateBezier(offset);
                for (int i = 0; i < MTrails.Length; ++i)
                {
                    mTrails[i].ResetTrail();
                }
            }
            reInitialize = false;
        }

		if (bezier == null) return;
		if(timer < totalTime && bezier != null) {
			Vector3 oldPos = transform.position;
			// With a totalTime of 0, the else branch runs from the first frame and the object
			// jumps straight to the end point.
			transform.position = bezier.GetPointAtTime(timer / totalTime);
			// Rotation only changes for steps longer than 0.01, which keeps LookRotation away from
			// near-zero directions.
			if(Vector3.Distance(transform.position, oldPos) > 0.01f) {
				transform.rotation = Quaternion.LookRotation(transform.position - oldPos, Vector3.up);
			}
		} else {
			transform.position = bezier.GetPointAtTime(1);
		}
		timer += Time.deltaTime;
	}
}

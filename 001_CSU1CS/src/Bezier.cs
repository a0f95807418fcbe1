/*
 * Evaluates a cubic Bézier curve through four control points, after remapping the input time with
 * a speed curve.
 */
using UnityEngine;

public class Bezier {
	public Vector3 p0;
	public Vector3 p1;
	public Vector3 p2;
	public Vector3 p3;

	public AnimationCurve speedCurve;

	public Bezier(Vector3 v0, Vector3 v1, Vector3 v2, Vector3 v3, AnimationCurve speedCurve) {
		float length = (v0 - v3).magnitude;

		p0 = v0;
		p1 = v1;
		p2 = v2;
		p3 = v3;

		this.speedCurve = speedCurve;
	}

	public Vector3 GetPointAtTime(float t) {
		// A positive curve value scales t: a value of 2 at t 0.3 gives 0.6. Clamping makes the
		// curve reach p3 early once the product passes 1.
		float concreteSpeed = speedCurve.Evaluate(t);
		if(concreteSpeed > 0) {
			t *= concreteSpeed;
		}

		t = Mathf.Clamp(t, 0.0f, 1.0f);
		float t2 = t * t;
		float t3 = t2 * t;

		float ax = 1.0f - t;
		float ax2 = ax * ax;
		float ax3 = ax2 * ax;

		return ax3 * p0 + 3 * ax2 * t * p1 + 3 * ax * t2 * p2 + t3 * p3;
	}
}

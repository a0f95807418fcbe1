/*
 * Moves the object's local x and y from their starting values toward endTransform's local
 * position. The curve value is used as the fraction of the distance covered, and z is forced to 0.
 */
using UnityEngine;

public class UIAnimationCurvePosition : UIAnimationCurveBase
{
	public Transform endTransform;

	private float deltaX;
	private float deltaY;

	private Vector3 startPosition;

	/// <summary>
	/// The start and offsets are captured only in Start, since PlayDo is empty. A Play after a move
	/// restarts from the first start, which may cause a jump.
	/// </summary>
	public void ResetStartPosition()
	{
		startPosition = new Vector3();
		startPosition = transform.localPosition;

		deltaX = endTransform.localPosition.x - transform.localPosition.x;
		deltaY = endTransform.localPosition.y - transform.localPosition.y;
	}

	public override void StartDo()
	{
		ResetStartPosition();
	}

	public override void PlayDo()
	{
	}

	public override void UpdateDo()
	{

		// If start x is 0, the end is at 100 and the curve gives 0.5, then x is 50. Curve values
		// above 1 overshoot the end.
		float xValue = startPosition.x + animCurve.Evaluate (animPassedTime) * deltaX;
		float yValue = startPosition.y + animCurve.Evaluate (animPassedTime) * deltaY;

		transform.localPosition = new Vector3 (xValue, yValue, 0);
	}
}

using UnityEngine;

/// <summary>
/// Blends the local x and y scale from startLocalScale toward endLocalScale, using the curve value
/// as the fraction, and z is set to 0.
/// </summary>
public class UIAnimationCurveScale : UIAnimationCurveBase
{
	public Vector3 startLocalScale;
	public Vector3 endLocalScale;

	private float deltaScaleX;
	private float deltaScaleY;

	/// <summary>
	/// The deltas are only set here. Before the first Play they are 0, so UpdateDo holds the scale
	/// at startLocalScale.
	/// </summary>
	public override void PlayDo()
	{
		deltaScaleX = endLocalScale.x - startLocalScale.x;
		deltaScaleY = endLocalScale.y - startLocalScale.y;
	}

	public override void UpdateDo()
	{
		float xValue = startLocalScale.x + animCurve.Evaluate (animPassedTime) * deltaScaleX;
		float yValue = startLocalScale.y + animCurve.Evaluate (animPassedTime) * deltaScaleY;
		
		transform.localScale = new Vector3(xValue, yValue, 0);
	}
}

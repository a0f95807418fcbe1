using UnityEngine;

[RequireComponent (typeof(CanvasGroup))]
public class UIAnimationCurveAlpha : WELLANOMonoBehaviour
{
	public double startAlpha;
	public double endAlpha;
	public AnimationCurve animCurve;
	public bool isWorking=true;

	public void Update ()
	{
		CanvasGroup canvasGroup = GetComponent<CanvasGroup> ();
		if (canvasGroup != null) {
			// Sampled at Time.time, seconds since the game started, not since this component
			// began.
			canvasGroup.alpha = animCurve.Evaluate (Time.time);
		}
	}
}

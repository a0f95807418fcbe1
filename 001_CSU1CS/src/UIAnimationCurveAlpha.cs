/*
 * While isWorking is set, it adds the frame time each frame and sets the required CanvasGroup's
 * alpha to the curve sampled at that total. The total is never reset, so clearing isWorking pauses
 * the fade and setting it again resumes it.
 */
using UnityEngine;

[RequireComponent (typeof(CanvasGroup))]
public class UIAnimationCurveAlpha : WELLANOMonoBehaviour
{
	public double startAlpha;
	public double endAlpha;
	public AnimationCurve animCurve;
	public bool isWorking=true;
	private float elapsedTime;

	public void Update ()
	{
		if (!isWorking) {
			return;
		}
		elapsedTime += Time.deltaTime;
		CanvasGroup canvasGroup = GetComponent<CanvasGroup> ();
		if (canvasGroup != null) {
			// Sampled at the seconds this component has been working.
			canvasGroup.alpha = animCurve.Evaluate (elapsedTime);
		}
	}
}

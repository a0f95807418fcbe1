/*
 * Base class for curve-driven UI animations. Start and Play reset the clock and take the end time
 * from the curve's last key, then call the StartDo or PlayDo hook. While isWorking is set, Update
 * adds the frame time and calls UpdateDo. Once the time reaches the end, it clears isWorking and
 * passes the elapsed time to onAnimationEnd.
 */
using UnityEngine;

public class UIAnimationCurveBase : WELLANOMonoBehaviour
{
	public AnimationCurve animCurve;
	protected float animEndTime;
	protected float animPassedTime;
	public UIAniCurvePositionEventDelegate onAnimationEnd;
	public bool isWorking=true;


	public virtual void UpdateDo ()
	{

	}

	public virtual void StartDo ()
	{

	}

	public virtual void PlayDo()
	{
	}



	public void Start ()
	{
		animPassedTime = 0;
		// The curve must hold at least one key. The end time is the time of its last key, so a
		// curve ending at 0.5 stops after about half a second.
		animEndTime = animCurve.keys [animCurve.length - 1].time;

		StartDo ();
	}

	public void OnAnimationEnd (float param)
	{
		if (onAnimationEnd != null) {
			onAnimationEnd (param);
		}
	}

	public void Update ()
	{
		if(!isWorking){
			return;
		}
		animPassedTime += Time.deltaTime;
		UpdateDo ();

		// This check runs after UpdateDo, so the last frame is drawn with the time at or past the
		// end before the animation stops.
		if (animPassedTime >= animEndTime) {
			isWorking=false;
			OnAnimationEnd (animPassedTime);
		}

	}

	public void Play ()
	{
		animPassedTime = 0;
		animEndTime = animCurve.keys [animCurve.length - 1].time;

		PlayDo ();
		isWorking = true;
		animPassedTime = 0;
	}
}

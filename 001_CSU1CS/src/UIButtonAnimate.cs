/*
 * Gives a button a press effect. While the pointer is both down and inside, the target snaps to
 * mScale times its starting x scale. After release it grows back over about mDuration, then snaps
 * to the starting scale. Each pointer and selection event is also passed to its optional delegate.
 */
using UnityEngine;
using UnityEngine.EventSystems;

public class UIButtonAnimate : WELLANOMonoBehaviour ,IPointerDownHandler ,IPointerUpHandler ,IPointerExitHandler ,IUpdateSelectedHandler ,IPointerEnterHandler  {

	private bool mPointDown = false;
	private bool mPointUp = false;
	//动画的延续时间
	public float mDuration = 0.08f;
	//后退幅度
	public float mScale = 0.9f;
	
	public Transform mTransform = null;

    public FuncDelegate onPointDown;
    public FuncDelegate onPointUp;
    public FuncDelegate onPointExit;
    public FuncDelegate onUpdateSelected;
    public FuncDelegate onPointEnter; 

	/// <summary>
	/// Starts at 1, above the default duration, so the grow-back branch cannot run before the first
	/// release.
	/// </summary>
	private float mPointUpTimer = 1.0f;

	private float mScaleSpeed = 1.0f;
	/// <summary>
	/// Only the x scale is read in Start. A target with unequal axes is treated as uniform.
	/// </summary>
	private float mSourceScale = 1.0f;

    /// <summary>
    /// Both flags must be true to hold the pressed scale. Leaving the button while still pressed
    /// starts the grow-back without a release.
    /// </summary>
    private bool isPointerIn = false;
    private bool isPointerDown = false;

    public void OnPointerDown(PointerEventData eventData)
    {
        isPointerDown = true;
        if (onPointDown != null)
        {
            onPointDown(eventData);
        }

        mPointDown = true;
    }

    public void OnPointerUp(PointerEventData eventData)
    {
        isPointerDown = false;
        if (onPointUp != null)
        {
            onPointUp(eventData);
        }

        mPointDown = false;
        mPointUp = true;
        // Resetting the timer opens the grow-back window of mDuration seconds.
        mPointUpTimer = 0;
    }

    public  void OnPointerExit(PointerEventData eventData)
    {
        isPointerIn = false;
        if (onPointExit != null)
        {
            onPointExit(eventData);
        }
    }

    public void OnPointerEnter(PointerEventData eventData)
    {
        isPointerIn = true;

        if (onPointEnter != null)
        {
            onPointEnter(eventData);
        }
    }

    public void OnUpdateSelected(BaseEventData eventData)
    {
        if (onUpdateSelected != null)
        {
            onUpdateSelected(eventData);
        }
    }

    void Start()
    {
        if (mTransform == null)
        {
            mTransform = transform;
        }

        mSourceScale = mTransform.localScale.x;
        // Defaults give (0.9 - 1) / 0.08 = -1.25 per second. At source scale 1, the target climbs
        // from 0.9 back to 1 in 0.08 seconds.
        mScaleSpeed = (mScale - 1f) / mDuration;

        isPointerIn = false;
        isPointerDown = false;
    }

    // Update is called once per frame
    void Update()
    {
        // Held and inside snaps to mScale times the source scale with z 1. Sliding off while held
        // falls through to the release path below.
        if (isPointerIn && isPointerDown)
        {
            mTransform.localScale = new Vector3(mScale * mSourceScale, mScale * mSourceScale, 1f);
            return;

        }
        // If the scale is already at or above the source inside the window, it falls through to
        // the final snap.
        if (mPointUpTimer < mDuration)
        {

            // Subtracting the negative speed grows the scale back toward the source scale for up
            // to mDuration after release.
            if (mTransform.localScale.x < mSourceScale)
            {
                float ascale = mTransform.localScale.x - mScaleSpeed * mSourceScale * Time.deltaTime;
                mTransform.localScale = new Vector3(ascale, ascale, 1f);
                mPointUpTimer += Time.deltaTime;
                return;
            }

        }
        mPointUp = false;
        // Unlike the pressed and growing states, which set z to 1, the rest state sets z to the
        // source scale.
        mTransform.localScale = new Vector3(mSourceScale, mSourceScale, mSourceScale);
    }
}

/*
 * Wraps DOTween so that one target Transform can be moved, scaled, rotated or faded, and its UI
 * fill, size or text animated, with a single call each. Most Create methods build a tween or
 * Sequence that starts at once, using the shared ease. They attach the onComplete and onUpdate
 * delegates as those fields stand at the moment of the call. Several also fire callbackFun between
 * phases. Callers set target, ease and the callback fields first, then call a Create method.
 * Pause, Play and Kill then act on tweens tied to the transform.
 */
using DG.Tweening;
using UnityEngine;
using UnityEngine.UI;

public class BGCUDoTweenAnimation : WELLANOMonoBehaviour
{
    public Transform target;
    /// <summary>
    /// Read when a Create method runs: the delegate value is handed to the tween then, so changing
    /// or resetting the field later does not affect tweens already created.
    /// </summary>
    public TweenCallback onComplete;
    public TweenCallback onUpdate;
    /// <summary>
    /// Fired mid-sequence by the fade methods, for example once the fade-in ends and before the
    /// hold in CreateFadeInFadeOutAnimation.
    /// </summary>
    public TweenCallback callbackFun;
    public Ease ease = Ease.Linear;

    /// <summary>
    /// Clearing the field only stops later Create calls from attaching it; running tweens keep the
    /// delegate they were given.
    /// </summary>
    public void ResetOnComplete()
    {
        onComplete = null;
    }

    public void ResetOnUpdate()
    {
        onUpdate = null;
    }

    public void ResetCallbackFun()
    {
        callbackFun = null;
    }

    public void CreateMoveAnimation(Vector3 endPos, float duration)
    {
        Tweener anim1 = target.DOMove(endPos, duration).SetEase(ease);
        anim1.OnComplete(onComplete);
        anim1.OnUpdate(onUpdate);
    }

    public void CreateLocalMoveAnimation(Vector3 endPos, float duration)
    {
        Tweener anim1 = target.DOLocalMove(endPos, duration).SetEase(ease);
        anim1.OnComplete(onComplete);
        anim1.OnUpdate(onUpdate);
    }

    /// <summary>
    /// Takes its own completion callback instead of the onComplete field, and gives up quietly when
    /// target is null.
    /// </summary>
    public void CreateLocalMoveComplete(Vector3 endPos, float duration, TweenCallback onCompCallback)
    {
        if (target == null)
            return;

        Tweener anim1 = target.DOLocalMove(endPos, duration).SetEase(ease);
        anim1.OnComplete(onCompCallback);
    }

    public void CreateLocalMoveAnimationLoop(Vector3 endPos, float duration)
    {
        // SetLoops(-1) repeats the move from the start position to endPos until the tween is
        // killed.
        Tweener anim1 = target.DOLocalMove(endPos, duration).SetEase(ease).SetLoops(-1);
        anim1.OnComplete(onComplete);
        anim1.OnUpdate(onUpdate);
    }

    /// <summary>
    /// The parameter hides the target field, so this moves whichever transform is passed in; only
    /// the shared ease is taken from the component.
    /// </summary>
    public void CreateTrangetLocalMoveAnimation(Transform target, Vector3 endPos, float duration, TweenCallback completeFun)
    {
        if (target == null)
            return;
        Tweener anim1 = target.DOLocalMove(endPos, duration).SetEase(ease);
        anim1.OnComplete(completeFun);
    }

    public void CreateScaleAnimation(Vector3 startScale, Vector3 endScale, float duration)
    {
        // Plays endScale and then back to startScale, each over duration, so the whole pulse takes
        // twice duration.
        Sequence mySequence = DOTween.Sequence();
        mySequence.Append(target.DOScale(endScale, duration).SetEase(ease));
        mySequence.Append(target.DOScale(startScale, duration).SetEase(ease));
        mySequence.OnComplete(onComplete);
        mySequence.OnUpdate(onUpdate);
    }

    public void CreateFadeInFadeOutAnimation(float duration, float stayTime)
    {
        var tagCanvasGroup = target.GetComponent<CanvasGroup>();
        // Alpha is forced to 0 first so the fade-in always starts from invisible, whatever the
        // group showed before.
        tagCanvasGroup.alpha = 0f;

        Sequence mySequence = DOTween.Sequence();
        Tweener twAlp = DOTween.To(() => tagCanvasGroup.alpha, x => tagCanvasGroup.alpha = x, 1f, duration).SetEase(ease);
        // The second tween's getter is read only when it starts inside the sequence, so it fades
        // out from the alpha the first tween reached.
        Tweener twAlp1 = DOTween.To(() => tagCanvasGroup.alpha, y => tagCanvasGroup.alpha = y, 0f, duration).SetEase(ease);

        mySequence.Append(twAlp);
        mySequence.AppendCallback(callbackFun);
        // Sequence order is fade in, callbackFun, hold for stayTime, fade out; with duration 0.5
        // and stayTime 2 the whole run lasts 3 seconds.
        mySequence.AppendInterval(stayTime);
        mySequence.Append(twAlp1);
        mySequence.OnComplete(onComplete);
        mySequence.OnUpdate(onUpdate);
    }

    public void CreateFadeOutFadeInAnimation(float duration, float stayTime)
    {
        // Unlike the fade-in variant, alpha is not reset, so the fade-out begins from the group's
        // current alpha.
        var tagCanvasGroup = target.GetComponent<CanvasGroup>();
        Sequence mySequence = DOTween.Sequence();

        Tweener twAlp = DOTween.To(() => tagCanvasGroup.alpha, x => tagCanvasGroup.alpha = x, 0f, duration).SetEase(ease);
        Tweener twAlp1 = DOTween.To(() => tagCanvasGroup.alpha, y => tagCanvasGroup.alpha = y, 1f, duration).SetEase(ease);

        mySequence.Append(twAlp);
        mySequence.AppendCallback(callbackFun);
        mySequence.AppendInterval(stayTime);
        mySequence.Append(twAlp1);
        mySequence.OnComplete(onComplete);
        mySequence.OnUpdate(onUpdate);
    }

    public void CreateRotateAnimation(Quaternion startAngle, Vector3 endAngle, float duration)
    {
        // The rotation is snapped to startAngle before tweening, and endAngle is given as Euler
        // angles rather than a quaternion.
        target.rotation = startAngle;

        Sequence mySequence = DOTween.Sequence();
        Tweener twRotate = DOTween.To(() => target.rotation, x => target.rotation = x, endAngle, duration).SetEase(ease);
        mySequence.Append(twRotate);
        mySequence.OnComplete(onComplete);
        mySequence.OnUpdate(onUpdate);
    }

    public void CreateRoundProgressAnimation(float startValue, float endValue, float duration)
    {
        Image tagImage = target.GetComponent<Image>();
        // fillAmount is set to startValue up front, so a radial or bar image jumps to that fill
        // before animating toward endValue.
        tagImage.fillAmount = startValue;
        Sequence mySequence = DOTween.Sequence();
        Tweener twProgress = DOTween.To(() => tagImage.fillAmount, x => tagImage.fillAmount = x, endValue, duration).SetEase(ease);
        mySequence.Append(twProgress);
        mySequence.OnComplete(onComplete);
        mySequence.OnUpdate(onUpdate);
    }

    public void CreateHpProgressAnimation(float startValue, float endValue, float duration, Transform hpwhile)
    {
        Image hpImage = hpwhile.GetComponent<Image>();
        // Only the width of sizeDelta changes; the height is read once and kept. With startValue
        // 200, endValue 120 and height 20, the size goes from (200,20) to (120,20).
        float height = hpImage.rectTransform.sizeDelta.y;
        hpImage.rectTransform.sizeDelta = new Vector2(startValue, height);
        Sequence mySequence = DOTween.Sequence();
        Vector2 sizeDelta = new Vector2(endValue, height);
        Tweener twProgress = DOTween.To(() => hpImage.rectTransform.sizeDelta, x => hpImage.rectTransform.sizeDelta = x, sizeDelta, duration).SetEase(ease);
        mySequence.Append(twProgress);
        mySequence.OnComplete(onComplete);
        mySequence.OnUpdate(onUpdate);
    }

    public void CreateNumberJumpAnimation(string startValue, string endValue, float duration)
    {
        Text tagText = target.GetComponent<Text>();
        tagText.text = startValue;
        Sequence mySequence = DOTween.Sequence();
        // DOTween's string tween reveals endValue's characters over duration rather than counting
        // numerically.
        Tweener twNumber = DOTween.To(() => tagText.text, x => tagText.text = x, endValue, duration).SetEase(ease);
        mySequence.Append(twNumber);
        mySequence.OnComplete(onComplete);
        mySequence.OnUpdate(onUpdate);
    }

    public void CreateFadeOutAnimation(float duration)
    {
        CanvasGroup tagCanvasGroup = target.GetComponent<CanvasGroup>();

        Sequence mySequence = DOTween.Sequence();
        Tweener twScale = DOTween.To(() => tagCanvasGroup.alpha, x => tagCanvasGroup.alpha = x, 0f, duration).SetEase(ease);

        // callbackFun is appended before the fade, so it fires right as the sequence starts.
        mySequence.AppendCallback(callbackFun);
        mySequence.Append(twScale);
        mySequence.OnComplete(onComplete);
        mySequence.OnUpdate(onUpdate);
    }

    public void CreateFadeInAnimation(float duration, float startTime)
    {
        CanvasGroup tagCanvasGroup = target.GetComponent<CanvasGroup>();
        tagCanvasGroup.alpha = 0f;

        Sequence mySequence = DOTween.Sequence();
        Tweener twAlp = DOTween.To(() => tagCanvasGroup.alpha, x => tagCanvasGroup.alpha = x, 1f, duration).SetEase(ease);
        // The group stays at alpha 0 for startTime, then callbackFun fires and the fade-in runs.
        mySequence.AppendInterval(startTime);
        mySequence.AppendCallback(callbackFun);
        mySequence.Append(twAlp);
        mySequence.OnComplete(onComplete);
        mySequence.OnUpdate(onUpdate);
    }

    public void CreateFadeUIAnimation(float duration, float startAlp = 0, float middleAlp = 1, float endAlp = 0)
    {
        CanvasGroup tagCanvasGroup = target.GetComponent<CanvasGroup>();
        tagCanvasGroup.alpha = startAlp;

        Sequence mySequence = DOTween.Sequence();
        // Each half gets duration / 2. With the defaults and duration 1, alpha goes 0 to 1 in
        // 0.5s, callbackFun fires, then 1 to 0 in 0.5s.
        Tweener twShow = DOTween.To(() => tagCanvasGroup.alpha, x => tagCanvasGroup.alpha = x, middleAlp, duration / 2).SetEase(ease);
        Tweener twHide = DOTween.To(() => tagCanvasGroup.alpha, x => tagCanvasGroup.alpha = x, endAlp, duration / 2).SetEase(ease);

        mySequence.Append(twShow);
        mySequence.AppendCallback(callbackFun);
        mySequence.Append(twHide);
        
        mySequence.OnComplete(onComplete);
        mySequence.OnUpdate(onUpdate);
    }

    public void CreateMoveAndScaleAnimation(Vector3 endPos, Vector3 endScale, float duration)
    {
        // The scale tween gets no callbacks; onComplete is attached only to the move, which has
        // the same duration.
        Tweener anim = target.DOScale(endScale, duration).SetEase(ease);
        Tweener anim1 = target.DOLocalMove(endPos, duration).SetEase(ease);
        anim1.OnComplete(onComplete);
    }

    public void CreateListDeleteItemAnimation(float duration)
    {
        var tagCanvasGroup = target.GetComponent<CanvasGroup>();
        var tagLayElement = target.GetComponent<LayoutElement>();
        // The item is made invisible at once while its layout height collapses, so neighbours
        // slide into the freed space.
        tagCanvasGroup.alpha = 0f;
        var defHeight = tagLayElement.preferredHeight;

        Sequence mySequence = DOTween.Sequence();
        Tweener twHeidle = DOTween.To(() => tagLayElement.preferredHeight, x => tagLayElement.preferredHeight = x, 0, duration).SetEase(ease);

        mySequence.Append(twHeidle);
        // Once the height reaches 0, the item is deactivated and its alpha and preferred height
        // are restored, so it can be shown again at full size.
        mySequence.AppendCallback(() =>
        {
            target.gameObject.SetActive(false);
            tagCanvasGroup.alpha = 1;
            tagLayElement.preferredHeight = defHeight;
        });
        mySequence.OnComplete(onComplete);
    }

    public void CreateScaleToAnimation(Vector3 startScale, Vector3 endScale, float duration)
    {
        target.localScale = startScale;
        Tweener anim = target.DOScale(endScale, duration).SetEase(ease);
        anim.OnComplete(onComplete);
    }
    public void CreatePreferredWidthToAnimation(float endWidth, float duration)
    {
        var tagLayElement = target.GetComponent<LayoutElement>();

        Sequence mySequence = DOTween.Sequence();
        // Starts from the current preferredWidth and tweens it to endWidth through the
        // LayoutElement, so the layout group re-flows each frame.
        Tweener twWidth = DOTween.To(() => tagLayElement.preferredWidth, x => tagLayElement.preferredWidth = x, endWidth, duration).SetEase(ease);
        mySequence.Append(twWidth);
        mySequence.OnComplete(onComplete);
    }
    public void CreatePreferredHeightToAnimation(float endHeight, float duration)
    {
        var tagLayElement = target.GetComponent<LayoutElement>();

        Sequence mySequence = DOTween.Sequence();
        // Same as the width version but for preferredHeight; nothing is reset first.
        Tweener twHeidle = DOTween.To(() => tagLayElement.preferredHeight, x => tagLayElement.preferredHeight = x, endHeight, duration).SetEase(ease);
        mySequence.Append(twHeidle);
        mySequence.OnComplete(onComplete);
    }

    /// <summary>
    /// The callbackFun parameter hides the field of the same name, so the callback passed here is
    /// the one fired after the hold.
    /// </summary>
    public void CreateStarUpTipsAnimation(Vector3 startPos, Vector3 endPos, float startTime, float stayTime, float endTime, TweenCallback callbackFun)
    {
        if (target == null)
            return;

        // Scale and position are reset before building the sequence, so the tip always starts at
        // startPos with unit scale.
        target.localScale = Vector3.one;
        target.localPosition = startPos;
        CanvasGroup tagCanvasGroup = target.GetComponent<CanvasGroup>();
        Sequence mySequence = DOTween.Sequence();
        mySequence.Append(target.DOLocalMove(endPos, startTime));
        // Join runs the fade-in alongside the move, both over startTime.
        mySequence.Join(DOTween.To(() => tagCanvasGroup.alpha, x => tagCanvasGroup.alpha = x, 1f, startTime));
        mySequence.AppendInterval(stayTime);
        mySequence.AppendCallback(callbackFun);
        // This Join attaches the fade-out at the callback's position, so it begins right after the
        // stayTime hold and lasts endTime.
        mySequence.Join(DOTween.To(() => tagCanvasGroup.alpha, x => tagCanvasGroup.alpha = x, 0f, endTime));
    }

    public void PauseAnimation()
    {
        if (target == null)
            return;

        // DOPause, DOPlay and DOKill act on tweens whose target is this transform, such as those
        // made by the DO shortcut methods.
        target.DOPause();
    }

    public void PlayAnimation()
    {
        if (target == null)
            return;

        target.DOPlay();
    }

    public void KillAnimation()
    {
        if (target == null)
            return;

        target.DOKill();
    }
}

/*
 * Rotates a UI element to face a target anchored position, then tweens its height from a start
 * value to the distance to that target, so it appears to stretch toward the point. PlayStretchAnim
 * sets the rotation and starting height and starts a DOTween tween on sizeDelta_Y. The tween's
 * start and complete callbacks toggle animIsComplete, and while it is false Update copies
 * sizeDelta_Y into sizeDelta.
 */
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;

public class UIStretchToPoint : MonoBehaviour {

    public RectTransform objRectTransform;

    private float sizeDelta_Y;
    private bool animIsComplete = true;
    private TweenCallback onStart;
    private TweenCallback onComplete;


    //=================================================================================

    private void DOTweenStart () {
        animIsComplete = false;
    }

    private void DOTweenComplete () {
        animIsComplete = true;
    }

    //呼叫這個就會播放拉伸特效
    public bool PlayStretchAnim (Vector2 targetRectPos, float startHeight = 0f, float onceTime = 1f, int loopCount = 1, Ease ease = Ease.OutQuart) {
        if (objRectTransform == null) { return false; }
        //--
        animIsComplete = true;
        onStart = null;
        onStart += DOTweenStart;
        onComplete = null;
        onComplete += DOTweenComplete;

        // The rotation is reset first because GetZAxisRotationAngle measures against the current
        // up vector; otherwise a second call would add to the earlier turn.
        objRectTransform.rotation = Quaternion.Euler(Vector3.zero);
        float rotateAngle = GetZAxisRotationAngle (targetRectPos);
        objRectTransform.Rotate (new Vector3 (0f, 0f, rotateAngle));
        sizeDelta_Y = startHeight;
        // Height is divided by the Y scale so the visible length equals the target distance.
        objRectTransform.sizeDelta = new Vector2(objRectTransform.sizeDelta.x, sizeDelta_Y / objRectTransform.localScale.y);
        float distance = Vector2.Distance(targetRectPos, objRectTransform.anchoredPosition);
        //用dotween改變sizeDelta_Y使產生拉伸效果
        DOTween.To(() => sizeDelta_Y, x => sizeDelta_Y = x, distance, onceTime)
                .SetEase(ease)
                .SetLoops(loopCount)
                .SetAutoKill(true)
                .OnComplete(onComplete)
                .OnStart(onStart);
        return true;
    }

    //取得目標的角度(Z軸)
    private float GetZAxisRotationAngle (Vector2 targetRectPos) {
        Vector2 targetDir = targetRectPos - objRectTransform.anchoredPosition;
        float corneAngle = Vector2.Angle(targetDir, objRectTransform.up);
        Vector3 cross = Vector3.Cross(new Vector3(targetDir.x, targetDir.y, 0), objRectTransform.up);
        // Vector2.Angle is unsigned; with up at (0,1), cross z equals the target's x, so a target
        // to the right gives a negative, clockwise turn.
        if (cross.z > 0) {
            corneAngle = -corneAngle;
        } else if (cross.z == 0 && corneAngle < 90f) {
            corneAngle = 0;
        }

        return corneAngle;
    }

    void Update () {
        if (animIsComplete == false) {
            objRectTransform.sizeDelta = new Vector2(objRectTransform.sizeDelta.x, sizeDelta_Y / objRectTransform.localScale.y);
        }
    }
}

/*
 * Keeps a child LineRenderer named "line" stretched from this object to targetTans, each end
 * offset, while isEnable is set. A timer of 0 keeps the line shown; a positive timer counts down
 * and hides the line once it drops below zero.
 */
using UnityEngine;

internal class SimpleLineCtrl : WELLANOMonoBehaviour {
    Transform line;
    LineRenderer lineRender;
    public Transform targetTans;

    public float timer;
    public bool isEnable;

    public float disappearDelay = 3f;

    public Vector3 selfOffset = new Vector3();
    public Vector3 targetOffset = new Vector3();

    void Start () {
        line = transform.Find("line");
        if (line) {
            lineRender = line.GetComponent<LineRenderer>();
        }
    }

    void OnDisable () {
        timer = 0;
        targetTans = null;
        isEnable = false;
        if (line) {
            line.gameObject.SetActive(false);
        }
    }

    void Update () {
        if (!isEnable)
            return;
        if (targetTans == null || line == null || lineRender == null) {
            return;
        }
        // 点亮后计时
        if (timer > 0) {
            timer -= Time.deltaTime;
        }
        // 倒计时结束后
        if (timer < 0) {
            if (line && line.gameObject.activeSelf) {
                line.gameObject.SetActive(false);
            }
            return;
        }
        // 计时中
        if (line && !line.gameObject.activeSelf) {
            line.gameObject.SetActive(true);
        }
        if (lineRender) {
            lineRender.SetPosition(0, transform.position + selfOffset);
            lineRender.SetPosition(1, targetTans.position + targetOffset);
        }
    }

    /// <summary>
    /// Turning off hides the line and drops the target and the timer.
    /// </summary>
    public void SetEnable(bool b) {
        isEnable = b;
        if (!isEnable) {
            if (line && line.gameObject.activeSelf) {
                line.gameObject.SetActive(false);
            }
            targetTans = null;
            timer = 0;
        }
    }
}

using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Each click makes the Button on this object non-interactive, then makes it interactive again
/// after DisableTime seconds. The listener is added in Start, so nothing happens without a Button.
/// </summary>
public class UIButtonDisableTimer : MonoBehaviour {

    private Button mBtn;

    private float mTimer;

    public float DisableTime = 2f;

    void Start()
    {
        mBtn = GetComponent<Button>();
        if (mBtn != null)
        {
            mBtn.onClick.AddListener(OnClick);
        }
    }

    private void OnClick()
    {
        if (mBtn != null)
        {
            mBtn.interactable = false;
            mTimer = DisableTime;
        }
    }

    void Update()
    {
        // This also counts down when other code sets interactable to false. If the timer is
        // already at or below 0, the button is re-enabled on the next frame.
        if (mBtn != null && !mBtn.interactable)
        {
            mTimer -= Time.deltaTime;
            if (mTimer <= 0)
            {
                mBtn.interactable = true;
            }
        }
    }
}

/*
 * Makes the Image fully transparent on enable, and deactivates the object at start on non-mobile
 * platforms.
 */
using UnityEngine;
using UnityEngine.UI;

public class UIMobileTouchAdaptor : MonoBehaviour
{
    void OnEnable()
    {
        Image mobileTouch = GetComponent<Image>();
        mobileTouch.color = new Color(1, 1, 1, 0);
    }

    void Start()
    {
        if (!Application.isMobilePlatform)
        {
            gameObject.SetActive(false);
        }
    }
}

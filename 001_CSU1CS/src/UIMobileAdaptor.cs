/*
 * Moves and resizes the RectTransform to the mobile position and size once at start, on mobile
 * platforms or when the private test flag is set.
 */
using UnityEngine;

public class UIMobileAdaptor : MonoBehaviour 
{
    public Vector2 mobilePos;
    public Vector2 mobileSize;
    private RectTransform rectTrans;
    private bool isTest = false;

    void OnEnable()
    {
        rectTrans = GetComponent<RectTransform>();
    }

    void Start()
    {
        if (rectTrans == null)
            return;
        if (Application.isMobilePlatform || isTest)
        {
            rectTrans.anchoredPosition = mobilePos;
            rectTrans.sizeDelta = mobileSize;
        }
    }

    void Update()
    {
    }
}

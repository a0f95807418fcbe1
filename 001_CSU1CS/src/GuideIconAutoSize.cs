/*
 * Every frame it copies the target's height plus 20 into both axes of this RectTransform. It then
 * switches the parent's HorizontalLayoutGroup off and on, so the row is laid out again with the
 * new icon size.
 */
using UnityEngine.UI;
using UnityEngine;

/// <summary>
/// Keeps the icon square, sized to the target's height plus a margin
/// </summary>
public class GuideIconAutoSize : MonoBehaviour
{

    public Transform target;

    void OnEnable()
    {
    }

    private void Update()
    {
        if (target)
        {
            RectTransform trans = target.transform.GetComponent<RectTransform>();
            if (trans)
            {
                float h = trans.sizeDelta.y + 20;
                this.transform.GetComponent<RectTransform>().sizeDelta = new Vector2(h, h);
            }
        }
        HorizontalLayoutGroup horiGroup = transform.parent.GetComponent<HorizontalLayoutGroup>();
        if (horiGroup)
        {
            horiGroup.enabled = false;
            horiGroup.enabled = true;
        }
    }
}

using UnityEngine;

/// <summary>
/// Base of the overhead UI displays (health bars, NPC info): the UI camera they render with.
/// </summary>
public abstract class UIDisplayBase
{
    protected Camera mUICamera;

    // Points the display's canvas at the UI camera.
    protected void SetRenderCanvas(Transform trans)
    {
        Canvas canvas = trans.GetComponent<Canvas>();
        if (canvas != null)
        {
            canvas.worldCamera = mUICamera;
        }
    }
}

/*
 * Relays pointer down, up, enter, exit and click events, along with selected-update events, from
 * the EventSystem to public delegates. Each is called with the event data when it is set and
 * skipped when null. OnSubmit relays the same way to onSubmit. When the component is destroyed,
 * every delegate is cleared.
 */
using UnityEngine;
using UnityEngine.EventSystems;

public class LuaEventHandler : WELLANOMonoBehaviour,
IPointerDownHandler,
IPointerUpHandler,
IPointerExitHandler,
IUpdateSelectedHandler,
IPointerClickHandler,
IPointerEnterHandler
{
    private void OnDestroy()
    {
        // Clearing on destroy drops the references to the assigned handlers, so the destroyed
        // component no longer keeps their targets alive.
        RemoveAllListeners();
    }

    /// <summary>
    /// Assigns null rather than removing single handlers, so every subscriber on every event is
    /// dropped at once. After this, incoming events are ignored until handlers are assigned again.
    /// </summary>
    public void RemoveAllListeners()
    {
        onPointDown = null;
        onPointUp = null;
        onPointExit = null;
        onUpdateSelected = null;
        onPointClick = null;
        onSubmit = null;
        onPointEnter = null;
    }

    public void OnSubmit(BaseEventData eventData)
    {
        if (onSubmit != null) onSubmit(eventData);
    }

    public void OnPointerDown(PointerEventData eventData)
    {
        if (onPointDown != null) onPointDown(eventData);
    }

    public void OnPointerUp(PointerEventData eventData)
    {
        if (onPointUp != null) onPointUp(eventData);
    }

    public void OnPointerExit(PointerEventData eventData)
    {
        if (onPointExit != null) onPointExit(eventData);
    }

    public void OnUpdateSelected(BaseEventData eventData)
    {
        if (onUpdateSelected != null) onUpdateSelected(eventData);
    }

    public void OnPointerClick(PointerEventData eventData)
    {
        if (onPointClick != null) onPointClick(eventData);
    }

    public void OnPointerEnter(PointerEventData eventData)
    {
        if (onPointEnter != null) onPointEnter(eventData);
    }

    public FuncDelegate onPointDown;
    public FuncDelegate onPointUp;
    public FuncDelegate onPointExit;
    public FuncDelegate onUpdateSelected;
    public FuncDelegate onPointClick;
    public FuncDelegate onSubmit;
    public FuncDelegate onPointEnter;
}

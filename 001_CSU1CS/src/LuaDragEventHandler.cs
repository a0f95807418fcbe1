/*
 * Relays begin-drag, drag and end-drag events from the EventSystem to three delegates. Each is
 * called with the event data and is skipped when null.
 */
using UnityEngine.EventSystems;

public class LuaDragEventHandler : WELLANOMonoBehaviour,
IDragHandler,
IBeginDragHandler,
IEndDragHandler
{
    public FuncDelegate onDrag;
    public FuncDelegate onBeginDrag;
    public FuncDelegate onEndDrag;

    public void OnDrag(PointerEventData eventData)
    {
        if (onDrag != null) onDrag(eventData);
    }

    public void OnBeginDrag(PointerEventData eventData)
    {
        if (onBeginDrag != null) onBeginDrag(eventData);
    }

    public void OnEndDrag(PointerEventData eventData)
    {
        if (onEndDrag != null) onEndDrag(eventData);
    }
}

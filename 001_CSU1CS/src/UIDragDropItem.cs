/*
 * A draggable UI item that also passes on 2D trigger messages, so drop targets can be detected by
 * overlap. On each drag event it moves its own RectTransform to the pointer and then calls onDrag.
 * The begin and end drag events are only passed to their delegates.
 */
using UnityEngine;
using UnityEngine.EventSystems;

public class UIDragDropItem : UICollider2DEvent, IBeginDragHandler, IDragHandler, IEndDragHandler
{
    public FuncDelegate onBeginDrag;
    public FuncDelegate onDrag;
    public FuncDelegate onEndDrag;

    private RectTransform dragTransform;

    void Start()
    {
        dragTransform = transform as RectTransform;
    }

    void Update()
    {

    }

    /// <summary>
    /// These trigger handlers have the same bodies as the base class and use the same inherited
    /// delegates.
    /// </summary>
    public void OnTriggerStay2D(Collider2D other)
    {
        if (onTriggerStay2D != null)
        {
            onTriggerStay2D(other);
        }
    }

    public void OnTriggerEnter2D(Collider2D other)
    {
        if (onTriggerEnter2D != null)
        {
            onTriggerEnter2D(other);
        }
    }

    public void OnTriggerExit2D(Collider2D other)
    {
        if (onTriggerExit2D != null)
        {
            onTriggerExit2D(other);
        }
    }

    public void OnBeginDrag(PointerEventData data)
    {
        if (onBeginDrag != null)
        {
            onBeginDrag(data);
        }
    }

    public void OnDrag(PointerEventData data)
    {
        SetDraggedPosition(data);
        if (onDrag != null)
        {
            onDrag(data);
        }
    }

    private void SetDraggedPosition(PointerEventData data)
    {
        // When the dragged object has a RectTransform, its plane is used to project the pointer.
        // Otherwise the last stored one, at first this object's own, is kept.
        if (data.pointerDrag != null && data.pointerDrag.transform as RectTransform != null)
            dragTransform = data.pointerDrag.transform as RectTransform;

        RectTransform appChild = GetComponent<RectTransform>();

        Vector3 globalMousePos;
        // The item moves only if the screen point hits the rectangle's plane. For overlay canvases
        // pressEventCamera is null, and the point is used as is.
        if (RectTransformUtility.ScreenPointToWorldPointInRectangle(dragTransform, data.position, data.pressEventCamera, out globalMousePos))
        {
            appChild.position = globalMousePos;
        }
    }

    public void OnEndDrag(PointerEventData data)
    {
        if (onEndDrag != null)
        {
            onEndDrag(data);
        }
    }
}

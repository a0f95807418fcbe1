// Replacement of the LoopScrollRect library's base class (UnityEngine.UI.LoopScrollRect): a scroll view whose content holds
// only the cells in view; the subclass decides along its axis when to add or drop cells at either end.
using System;
using UnityEngine.Events;
using UnityEngine.EventSystems;

namespace UnityEngine.UI
{
    /// <summary>
    /// Makes and takes back the cell objects; by default copies of the prefab.
    /// </summary>
    [Serializable]
    public partial class LoopScrollPrefabSource
    {
        /// <summary>
        /// Cells come from prefabSource and get their data from dataSource; RefillCells clears the
        /// content and appends rows until the view's length along the axis is covered. The
        /// content's children hold the indices from itemTypeStart up to, but not including,
        /// itemTypeEnd, so adding a row at the start also moves the content by that row's largest
        /// cell size to keep the visible cells still. Each LateUpdate first moves the content by
        /// drag, velocity or the pull back to an end, then calls the subclass's UpdateItems with
        /// the view and content bounds and rebuilds the layout, repeating while it reports a
        /// change.
        /// </summary>
        public GameObject prefab;

        public virtual GameObject GetObject(int index)
        {
            return Object.Instantiate(prefab);
        }

        public virtual void ReturnObject(Transform trans)
        {
            Object.Destroy(trans.gameObject);
        }
    }

    /// <summary>
    /// Fills a cell for its index; by default sends ScrollCellIndex(index) to the cell.
    /// </summary>
    public partial class LoopScrollDataSource
    {
        public virtual void ProvideData(Transform transform, int idx)
        {
            transform.gameObject.SendMessage("ScrollCellIndex", idx, SendMessageOptions.DontRequireReceiver);
        }
    }

    public abstract partial class LoopScrollRect : UIBehaviour, IInitializePotentialDragHandler, IBeginDragHandler, IEndDragHandler, IDragHandler, IScrollHandler
    {
        public enum MovementType { Unrestricted, Elastic, Clamped }

        [Serializable]
        public partial class ScrollRectEvent : UnityEvent<Vector2> { }

        // Most cells added or dropped in one frame.
        private const int MaxUpdatesPerFrame = 64;

        public LoopScrollPrefabSource prefabSource = new LoopScrollPrefabSource();
        public LoopScrollDataSource dataSource = new LoopScrollDataSource();
        public int totalCount;
        public RectTransform content;
        public RectTransform viewport;
        public bool horizontal = true;
        public bool vertical = true;
        public MovementType movementType = MovementType.Elastic;
        public float elasticity = 0.1f;
        public bool inertia = true;
        public float decelerationRate = 0.135f;
        public float scrollSensitivity = 1.0f;
        public ScrollRectEvent onValueChanged = new ScrollRectEvent();

        protected float threshold = 0;
        protected int itemTypeStart = 0;
        protected int itemTypeEnd = 0;
        protected int directionSign = 0;
        protected GridLayoutGroup m_GridLayout = null;

        private float m_ContentSpacing = -1;
        private Vector2 m_Velocity;
        private bool m_Dragging;
        private Vector2 m_PointerStartLocal;
        private Vector2 m_ContentStartPosition;
        private Vector2 m_PrevPosition;

        protected abstract float GetSize(RectTransform item);
        protected abstract float GetDimension(Vector2 vector);
        protected abstract Vector2 GetVector(float value);
        protected abstract bool UpdateItems(Bounds viewBounds, Bounds contentBounds);

        protected RectTransform viewRect
        {
            get { return viewport != null ? viewport : (RectTransform)transform; }
        }

        /// <summary>
        /// The spacing of the content's layout group along the axis, read once.
        /// </summary>
        protected float contentSpacing
        {
            get
            {
                if (m_ContentSpacing >= 0)
                    return m_ContentSpacing;
                m_ContentSpacing = 0;
                if (content != null)
                {
                    HorizontalOrVerticalLayoutGroup layout = content.GetComponent<HorizontalOrVerticalLayoutGroup>();
                    if (layout != null)
                        m_ContentSpacing = layout.spacing;
                    m_GridLayout = content.GetComponent<GridLayoutGroup>();
                    if (m_GridLayout != null)
                        m_ContentSpacing = Mathf.Abs(GetDimension(m_GridLayout.spacing));
                }
                return m_ContentSpacing;
            }
        }

        /// <summary>
        /// Cells per row of a grid (one without a grid).
        /// </summary>
        protected int contentConstraintCount
        {
            get
            {
                if (content == null)
                    return 1;
                GridLayoutGroup layout = content.GetComponent<GridLayoutGroup>();
                if (layout == null || layout.constraint == GridLayoutGroup.Constraint.Flexible)
                    return 1;
                return layout.constraintCount;
            }
        }

        protected override void Awake()
        {
            base.Awake();
            if (content != null)
                m_GridLayout = content.GetComponent<GridLayoutGroup>();
        }

        private RectTransform InstantiateNextItem(int itemIdx)
        {
            RectTransform nextItem = prefabSource.GetObject(itemIdx).transform as RectTransform;
            nextItem.SetParent(content, false);
            nextItem.gameObject.SetActive(true);
            dataSource.ProvideData(nextItem, itemIdx);
            return nextItem;
        }

        private bool HasItem(int index)
        {
            return index >= 0 && (totalCount < 0 || index < totalCount);
        }

        private void ShiftContent(Vector2 delta)
        {
            content.anchoredPosition += delta;
            m_PrevPosition += delta;
            m_ContentStartPosition += delta;
        }

        /// <summary>
        /// Adds a row of cells before the first; the content moves so the cells in view stay put.
        /// Returns the size added, 0 when there is none before.
        /// </summary>
        protected float NewItemAtStart()
        {
            if (!HasItem(itemTypeStart - 1))
                return 0;
            float size = 0;
            int count = contentConstraintCount - (content.childCount % contentConstraintCount);
            for (int i = 0; i < count; i++)
            {
                if (!HasItem(itemTypeStart - 1))
                    break;
                itemTypeStart--;
                RectTransform newItem = InstantiateNextItem(itemTypeStart);
                newItem.SetAsFirstSibling();
                size = Mathf.Max(GetSize(newItem), size);
            }
            if (size > 0)
            {
                content.sizeDelta += GetVector(size);
                ShiftContent(GetVector(size) * -directionSign);
            }
            return size;
        }

        protected float DeleteItemAtStart()
        {
            if (content.childCount == 0 || (m_Dragging && itemTypeEnd >= totalCount - 1 && totalCount >= 0))
                return 0;
            float size = 0;
            for (int i = 0; i < contentConstraintCount && content.childCount > 0; i++)
            {
                RectTransform oldItem = content.GetChild(0) as RectTransform;
                size = Mathf.Max(GetSize(oldItem), size);
                oldItem.SetParent(null, false);
                prefabSource.ReturnObject(oldItem);
                itemTypeStart++;
            }
            if (size > 0)
            {
                content.sizeDelta -= GetVector(size);
                ShiftContent(GetVector(size) * directionSign);
            }
            return size;
        }

        /// <summary>
        /// Adds a row of cells after the last. Returns the size added, 0 when there is none after.
        /// </summary>
        protected float NewItemAtEnd()
        {
            if (!HasItem(itemTypeEnd))
                return 0;
            float size = 0;
            int count = contentConstraintCount - (content.childCount % contentConstraintCount);
            for (int i = 0; i < count; i++)
            {
                if (!HasItem(itemTypeEnd))
                    break;
                RectTransform newItem = InstantiateNextItem(itemTypeEnd);
                itemTypeEnd++;
                size = Mathf.Max(GetSize(newItem), size);
            }
            if (size > 0)
                content.sizeDelta += GetVector(size);
            return size;
        }

        protected float DeleteItemAtEnd()
        {
            if (content.childCount == 0 || (m_Dragging && itemTypeStart < contentConstraintCount))
                return 0;
            float size = 0;
            for (int i = 0; i < contentConstraintCount && content.childCount > 0; i++)
            {
                RectTransform oldItem = content.GetChild(content.childCount - 1) as RectTransform;
                size = Mathf.Max(GetSize(oldItem), size);
                oldItem.SetParent(null, false);
                prefabSource.ReturnObject(oldItem);
                itemTypeEnd--;
                if (itemTypeEnd % contentConstraintCount == 0 || content.childCount == 0)
                    break;
            }
            if (size > 0)
                content.sizeDelta -= GetVector(size);
            return size;
        }

        public void ClearCells()
        {
            if (content == null)
                return;
            itemTypeStart = 0;
            itemTypeEnd = 0;
            totalCount = 0;
            for (int i = content.childCount - 1; i >= 0; i--)
            {
                Transform child = content.GetChild(i);
                child.SetParent(null, false);
                prefabSource.ReturnObject(child);
            }
        }

        /// <summary>
        /// Gives every cell in view its data again.
        /// </summary>
        public void RefreshCells()
        {
            if (content == null)
                return;
            for (int i = 0; i < content.childCount; i++)
            {
                if (HasItem(itemTypeStart + i))
                    dataSource.ProvideData(content.GetChild(i), itemTypeStart + i);
                else
                    content.GetChild(i).gameObject.SetActive(false);
            }
        }

        /// <summary>
        /// Drops the cells and fills the view again from the given index on.
        /// </summary>
        public void RefillCells(int offset = 0)
        {
            if (prefabSource == null || content == null)
                return;
            StopMovement();
            int count = totalCount;
            ClearCells();
            totalCount = count;
            itemTypeStart = m_GridLayout != null ? (offset / contentConstraintCount) * contentConstraintCount : offset;
            if (totalCount >= 0 && itemTypeStart > totalCount)
                itemTypeStart = totalCount;
            itemTypeEnd = itemTypeStart;
            Vector2 sizeDelta = content.sizeDelta;
            sizeDelta[horizontal && !vertical ? 0 : 1] = 0;
            content.sizeDelta = sizeDelta;
            content.anchoredPosition = Vector2.zero;
            float sizeToFill = Mathf.Abs(GetDimension(viewRect.rect.size));
            float sizeFilled = 0;
            while (sizeToFill > sizeFilled)
            {
                float size = NewItemAtEnd();
                if (size <= 0)
                    break;
                sizeFilled += size;
            }
            LayoutRebuilder.ForceRebuildLayoutImmediate(content);
        }

        public void StopMovement()
        {
            m_Velocity = Vector2.zero;
        }

        public Vector2 velocity { get { return m_Velocity; } set { m_Velocity = value; } }

        public virtual void OnInitializePotentialDrag(PointerEventData eventData)
        {
            m_Velocity = Vector2.zero;
        }

        public virtual void OnBeginDrag(PointerEventData eventData)
        {
            if (eventData.button != PointerEventData.InputButton.Left || !IsActive() || content == null)
                return;
            RectTransformUtility.ScreenPointToLocalPointInRectangle(viewRect, eventData.position, eventData.pressEventCamera, out m_PointerStartLocal);
            m_ContentStartPosition = content.anchoredPosition;
            m_Dragging = true;
        }

        public virtual void OnDrag(PointerEventData eventData)
        {
            if (!m_Dragging || eventData.button != PointerEventData.InputButton.Left || !IsActive())
                return;
            Vector2 localCursor;
            if (!RectTransformUtility.ScreenPointToLocalPointInRectangle(viewRect, eventData.position, eventData.pressEventCamera, out localCursor))
                return;
            // While dragging with Elastic movement, the content follows the pointer one to one
            // past an end, without the rubber-band damping of Unity's ScrollRect; only after
            // release does LateUpdate pull it back.
            SetContentAnchoredPosition(m_ContentStartPosition + localCursor - m_PointerStartLocal);
        }

        public virtual void OnEndDrag(PointerEventData eventData)
        {
            if (eventData.button == PointerEventData.InputButton.Left)
                m_Dragging = false;
        }

        public virtual void OnScroll(PointerEventData data)
        {
            if (!IsActive() || content == null)
                return;
            Vector2 delta = data.scrollDelta;
            delta.y *= -1;
            // Unlike Unity's ScrollRect, a scroll delta is not moved onto the one enabled axis, so
            // a wheel's vertical delta does not scroll a horizontal-only list; each axis takes
            // only its own delta.
            SetContentAnchoredPosition(content.anchoredPosition + delta * scrollSensitivity);
        }

        protected virtual void SetContentAnchoredPosition(Vector2 position)
        {
            if (!horizontal)
                position.x = content.anchoredPosition.x;
            if (!vertical)
                position.y = content.anchoredPosition.y;
            if (movementType == MovementType.Clamped)
            {
                Vector2 offset = CalculateOffset(position - content.anchoredPosition);
                if (offset != Vector2.zero)
                {
                    position += offset;
                    m_Velocity = Vector2.zero;
                }
            }
            if (position != content.anchoredPosition)
                content.anchoredPosition = position;
        }

        /// <summary>
        /// How far the content, once moved by delta, must move back so that no room shows before the first cell
        /// or after the last; an end counts only while its cell is held.
        /// </summary>
        private Vector2 CalculateOffset(Vector2 delta)
        {
            Bounds viewBounds, contentBounds;
            GetBounds(out viewBounds, out contentBounds);
            float viewMin = GetDimension(viewBounds.min - (Vector3)delta);
            float viewMax = GetDimension(viewBounds.max - (Vector3)delta);
            bool startAtMax = directionSign < 0;
            float roomBefore = startAtMax ? viewMax - GetDimension(contentBounds.max) : GetDimension(contentBounds.min) - viewMin;
            float roomAfter = startAtMax ? GetDimension(contentBounds.min) - viewMin : viewMax - GetDimension(contentBounds.max);
            if (roomBefore > 0 && !HasItem(itemTypeStart - 1))
                return GetVector(startAtMax ? roomBefore : -roomBefore);
            if (roomAfter > 0 && !HasItem(itemTypeEnd))
                return GetVector(startAtMax ? -roomAfter : roomAfter);
            return Vector2.zero;
        }

        /// <summary>
        /// The view's and the content's rectangles in the content's space.
        /// </summary>
        private void GetBounds(out Bounds viewBounds, out Bounds contentBounds)
        {
            Vector3[] corners = new Vector3[4];
            viewRect.GetWorldCorners(corners);
            Vector3 vMin = content.InverseTransformPoint(corners[0]);
            Vector3 vMax = vMin;
            for (int i = 1; i < 4; i++)
            {
                Vector3 p = content.InverseTransformPoint(corners[i]);
                vMin = Vector3.Min(vMin, p);
                vMax = Vector3.Max(vMax, p);
            }
            viewBounds = new Bounds((vMin + vMax) * 0.5f, vMax - vMin);
            Rect r = content.rect;
            contentBounds = new Bounds(new Vector3(r.center.x, r.center.y, 0), new Vector3(r.width, r.height, 0));
        }

        /// <summary>
        /// Moves the content by its velocity, then adds and drops cells until the view is covered.
        /// </summary>
        protected virtual void LateUpdate()
        {
            if (content == null)
                return;
            float deltaTime = Time.unscaledDeltaTime;
            Vector2 offset = m_Dragging ? Vector2.zero : CalculateOffset(Vector2.zero);
            if (!m_Dragging && (m_Velocity != Vector2.zero || offset != Vector2.zero) && deltaTime > 0f)
            {
                Vector2 position = content.anchoredPosition;
                if (movementType == MovementType.Elastic && offset != Vector2.zero)
                {
                    // Past an end: drawn back to it in about elasticity seconds.
                    Vector3 speed = m_Velocity;
                    position = Vector3.SmoothDamp(position, position + offset, ref speed, elasticity, Mathf.Infinity, deltaTime);
                    m_Velocity = speed;
                }
                else if (inertia)
                {
                    m_Velocity *= Mathf.Pow(decelerationRate, deltaTime);
                    if (Mathf.Abs(m_Velocity.x) < 1) m_Velocity.x = 0;
                    if (Mathf.Abs(m_Velocity.y) < 1) m_Velocity.y = 0;
                    position += m_Velocity * deltaTime;
                }
                else
                {
                    m_Velocity = Vector2.zero;
                }
                SetContentAnchoredPosition(position);
            }
            if (m_Dragging && inertia && deltaTime > 0f)
            {
                Vector2 newVelocity = (content.anchoredPosition - m_PrevPosition) / deltaTime;
                m_Velocity = Vector2.Lerp(m_Velocity, newVelocity, deltaTime * 10);
            }

            for (int i = 0; i < MaxUpdatesPerFrame; i++)
            {
                Bounds viewBounds, contentBounds;
                GetBounds(out viewBounds, out contentBounds);
                if (!UpdateItems(viewBounds, contentBounds))
                    break;
                LayoutRebuilder.ForceRebuildLayoutImmediate(content);
            }

            // The event gets the content's anchored position, whereas Unity's ScrollRect sends its
            // normalized position between 0 and 1; it fires only when that position changed since
            // the last frame.
            if (content.anchoredPosition != m_PrevPosition)
                onValueChanged.Invoke(content.anchoredPosition);
            m_PrevPosition = content.anchoredPosition;
        }
    }
}

/*
 * A vertical LoopScrollRect. It measures items and reads positions along the y axis. On each
 * update it compares the bottom and top edges of the view with those of the content, and adds or
 * removes one item at each end. Adds use a 1-unit margin and removals use a threshold that grows
 * with the largest item added. It returns whether anything changed.
 */
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.EventSystems;

namespace UnityEngine.UI
{
    [AddComponentMenu("UI/Loop Vertical Scroll Rect", 51)]
    [DisallowMultipleComponent]
    public class LoopVerticalScrollRect : LoopScrollRect
    {
        public LoopVerticalScrollRect()
        { }

        protected override float GetSize(RectTransform item)
        {
            // An item's extent is the spacing plus either the grid cell height or the item's
            // preferred height. With spacing 10 and cell height 100 the size is 110.
            float size = contentSpacing;
            if (m_GridLayout != null)
            {
                size += m_GridLayout.cellSize.y;
            }
            else
            {
                size += LayoutUtility.GetPreferredHeight(item);
            }
            return size;
        }

        protected override float GetDimension(Vector2 vector)
        {
            return vector.y;
        }

        protected override Vector2 GetVector(float value)
        {
            return new Vector2(0, value);
        }

        protected override void Awake()
        {
            base.Awake();
            directionSign = -1;
            GridLayoutGroup layout = content.GetComponent<GridLayoutGroup>();
            // A grid set up any other way only logs an error, and Awake carries on.
            if (layout != null && layout.constraint != GridLayoutGroup.Constraint.FixedColumnCount)
            {
                WELLANOLogBase.LogErr("[LoopVerticalScrollRect] unsupported GridLayoutGroup constraint");
            }
        }

        protected override bool UpdateItems(Bounds viewBounds, Bounds contentBounds)
        {
            bool changed = false;
            // The view's bottom is within 1 unit of the content's bottom, or below it, so one item
            // is added at the end. With size 110 and threshold 0, the threshold becomes 121.
            if (viewBounds.min.y < contentBounds.min.y + 1)
            {
                float size = NewItemAtEnd();
                if (size > 0)
                {
                    // adding more elements. If a threshold it set, set it to 1.1 times the item size
                    if (threshold < size)
                    {
                        threshold = size * 1.1f;
                    }
                    changed = true;
                }
            }
            else if (viewBounds.min.y > contentBounds.min.y + threshold)
            {
                float size = DeleteItemAtEnd();
                if (size > 0)
                {
                    changed = true;
                }
            }
            // The top edge is checked whatever happened at the bottom, so one call can change both
            // ends. Each end gets at most one add or one delete per call.
            if (viewBounds.max.y > contentBounds.max.y - 1)
            {
                float size = NewItemAtStart();
                if (size > 0)
                {
                    // adding more elements. If a threshold it set, set it to 1.1 times the item size
                    if (threshold < size)
                    {
                        threshold = size * 1.1f;
                    }
                    changed = true;
                }
            }
            else if (viewBounds.max.y < contentBounds.max.y - threshold)
            {
                float size = DeleteItemAtStart();
                if (size > 0)
                {
                    changed = true;
                }
            }
            // Returns true when any add or delete reported a positive size. An add or delete that
            // returns 0 counts as no change.
            return changed;
        }
    }
}

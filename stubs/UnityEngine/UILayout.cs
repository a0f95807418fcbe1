// Stand-in for UnityEngine.UI's layout (layout groups, LayoutElement, ContentSizeFitter, LayoutUtility, LayoutRebuilder), CanvasScaler and GraphicRaycaster: the layout math is real, with preferred sizes only.
using System;
using System.Collections.Generic;
using UnityEngine.EventSystems;

namespace UnityEngine
{
    [Serializable]
    public partial class RectOffset
    {
        public int left;
        public int right;
        public int top;
        public int bottom;

        public RectOffset() { }

        public RectOffset(int left, int right, int top, int bottom)
        {
            this.left = left;
            this.right = right;
            this.top = top;
            this.bottom = bottom;
        }

        public int horizontal { get { return left + right; } }
        public int vertical { get { return top + bottom; } }

        public Rect Add(Rect rect)
        {
            return new Rect(rect.x - left, rect.y - bottom, rect.width + horizontal, rect.height + vertical);
        }

        public Rect Remove(Rect rect)
        {
            return new Rect(rect.x + left, rect.y + bottom, rect.width - horizontal, rect.height - vertical);
        }
    }
}

namespace UnityEngine.UI
{
    public interface ILayoutElement
    {
        void CalculateLayoutInputHorizontal();
        void CalculateLayoutInputVertical();
        float minWidth { get; }
        float preferredWidth { get; }
        float flexibleWidth { get; }
        float minHeight { get; }
        float preferredHeight { get; }
        float flexibleHeight { get; }
        int layoutPriority { get; }
    }

    public interface ILayoutController
    {
        void SetLayoutHorizontal();
        void SetLayoutVertical();
    }

    public interface ILayoutGroup : ILayoutController { }
    public interface ILayoutSelfController : ILayoutController { }

    public interface ILayoutIgnorer
    {
        bool ignoreLayout { get; }
    }

    public partial class LayoutElement : UIBehaviour, ILayoutElement, ILayoutIgnorer
    {
        /// <summary>
        /// Setting these properties only stores the value, unlike Unity, where each setter marks
        /// the layout for rebuild. Nothing here queues a rebuild when a LayoutElement is enabled,
        /// disabled or changed.
        /// </summary>
        public bool ignoreLayout { get; set; }
        public float minWidth { get; set; } = -1;
        public float minHeight { get; set; } = -1;
        public float preferredWidth { get; set; } = -1;
        public float preferredHeight { get; set; } = -1;
        public float flexibleWidth { get; set; } = -1;
        public float flexibleHeight { get; set; } = -1;
        public int layoutPriority { get; set; } = 1;

        public virtual void CalculateLayoutInputHorizontal() { }
        public virtual void CalculateLayoutInputVertical() { }
    }

    /// <summary>
    /// Reads the layout properties of a rectangle: of its enabled layout elements, the highest priority
    /// with a value of 0 or more wins, the largest value among equals.
    /// </summary>
    public static partial class LayoutUtility
    {
        public static float GetLayoutProperty(RectTransform rect, Func<ILayoutElement, float> property, float defaultValue)
        {
            ILayoutElement source;
            return GetLayoutProperty(rect, property, defaultValue, out source);
        }

        public static float GetLayoutProperty(RectTransform rect, Func<ILayoutElement, float> property, float defaultValue, out ILayoutElement source)
        {
            source = null;
            if (rect == null)
                return 0;
            float min = defaultValue;
            int maxPriority = int.MinValue;
            foreach (Component c in rect.GetComponents<Component>())
            {
                ILayoutElement layoutComp = c as ILayoutElement;
                if (layoutComp == null || (c is Behaviour && !((Behaviour)c).isActiveAndEnabled))
                    continue;
                int priority = layoutComp.layoutPriority;
                if (priority < maxPriority)
                    continue;
                float prop = property(layoutComp);
                if (prop < 0)
                    continue;
                if (priority > maxPriority)
                {
                    min = prop;
                    maxPriority = priority;
                    source = layoutComp;
                }
                else if (prop > min)
                {
                    min = prop;
                    source = layoutComp;
                }
            }
            return min;
        }

        public static float GetMinWidth(RectTransform rect) { return GetLayoutProperty(rect, e => e.minWidth, 0); }
        public static float GetMinHeight(RectTransform rect) { return GetLayoutProperty(rect, e => e.minHeight, 0); }
        public static float GetFlexibleWidth(RectTransform rect) { return GetLayoutProperty(rect, e => e.flexibleWidth, 0); }
        public static float GetFlexibleHeight(RectTransform rect) { return GetLayoutProperty(rect, e => e.flexibleHeight, 0); }

        public static float GetPreferredWidth(RectTransform rect)
        {
            return Mathf.Max(GetMinWidth(rect), GetLayoutProperty(rect, e => e.preferredWidth, 0));
        }

        public static float GetPreferredHeight(RectTransform rect)
        {
            return Mathf.Max(GetMinHeight(rect), GetLayoutProperty(rect, e => e.preferredHeight, 0));
        }

        public static float GetMinSize(RectTransform rect, int axis) { return axis == 0 ? GetMinWidth(rect) : GetMinHeight(rect); }
        public static float GetPreferredSize(RectTransform rect, int axis) { return axis == 0 ? GetPreferredWidth(rect) : GetPreferredHeight(rect); }
        public static float GetFlexibleSize(RectTransform rect, int axis) { return axis == 0 ? GetFlexibleWidth(rect) : GetFlexibleHeight(rect); }

        /// <summary>
        /// Sets the size along one axis, keeping the anchors (sizeDelta is the size less the anchored span).
        /// </summary>
        internal static void SetSize(RectTransform rect, int axis, float size)
        {
            RectTransform parent = rect.parent as RectTransform;
            float parentSize = parent != null ? parent.rect.size[axis] : 0f;
            Vector2 sizeDelta = rect.sizeDelta;
            sizeDelta[axis] = size - parentSize * (rect.anchorMax[axis] - rect.anchorMin[axis]);
            rect.sizeDelta = sizeDelta;
        }

        /// <summary>
        /// Places a child from the parent's top-left corner, as SetInsetAndSizeFromParentEdge does.
        /// </summary>
        internal static void SetChildAlongAxis(RectTransform rect, int axis, float pos, float size)
        {
            Vector2 anchorMin = rect.anchorMin;
            Vector2 anchorMax = rect.anchorMax;
            anchorMin[axis] = axis == 0 ? 0f : 1f;
            anchorMax[axis] = anchorMin[axis];
            rect.anchorMin = anchorMin;
            rect.anchorMax = anchorMax;
            Vector2 sizeDelta = rect.sizeDelta;
            sizeDelta[axis] = size;
            rect.sizeDelta = sizeDelta;
            Vector2 anchoredPosition = rect.anchoredPosition;
            anchoredPosition[axis] = axis == 0 ? pos + size * rect.pivot[axis] : -pos - size * (1f - rect.pivot[axis]);
            rect.anchoredPosition = anchoredPosition;
        }
    }

    /// <summary>
    /// Base of the layout groups: padding, alignment and the children taking part in the layout.
    /// </summary>
    public abstract partial class LayoutGroup : UIBehaviour, ILayoutElement, ILayoutGroup
    {
        public RectOffset padding = new RectOffset();
        public TextAnchor childAlignment = TextAnchor.UpperLeft;

        protected readonly List<RectTransform> m_RectChildren = new List<RectTransform>();
        private readonly Vector2[] m_Total = new Vector2[2];

        protected List<RectTransform> rectChildren { get { return m_RectChildren; } }
        protected RectTransform rectTransform { get { return transform as RectTransform; } }

        public virtual void CalculateLayoutInputHorizontal()
        {
            m_RectChildren.Clear();
            for (int i = 0; i < transform.childCount; i++)
            {
                RectTransform rect = transform.GetChild(i) as RectTransform;
                if (rect == null || !rect.gameObject.activeInHierarchy)
                    continue;
                // Only an enabled LayoutElement can exclude a child here, unlike Unity, which asks
                // every active ILayoutIgnorer component on the child.
                LayoutElement ignorer = rect.GetComponent<LayoutElement>();
                if (ignorer != null && ignorer.enabled && ignorer.ignoreLayout)
                    continue;
                m_RectChildren.Add(rect);
            }
        }

        public abstract void CalculateLayoutInputVertical();
        public abstract void SetLayoutHorizontal();
        public abstract void SetLayoutVertical();

        public virtual float minWidth { get { return m_Total[0].x; } }
        public virtual float preferredWidth { get { return m_Total[0].y; } }
        public virtual float flexibleWidth { get { return -1; } }
        public virtual float minHeight { get { return m_Total[1].x; } }
        public virtual float preferredHeight { get { return m_Total[1].y; } }
        public virtual float flexibleHeight { get { return -1; } }
        public virtual int layoutPriority { get { return 0; } }

        /// <summary>
        /// totalFlexible is dropped, and both flexible sizes read -1, unlike Unity, which stores
        /// and reports the group's summed flexible size.
        /// </summary>
        protected void SetLayoutInputForAxis(float totalMin, float totalPreferred, float totalFlexible, int axis)
        {
            m_Total[axis] = new Vector2(totalMin, totalPreferred);
        }

        /// <summary>
        /// Where a block of the given size starts on the axis, by the child alignment.
        /// </summary>
        protected float GetStartOffset(int axis, float requiredSpaceWithoutPadding)
        {
            float requiredSpace = requiredSpaceWithoutPadding + (axis == 0 ? padding.horizontal : padding.vertical);
            float availableSpace = rectTransform.rect.size[axis];
            float surplusSpace = availableSpace - requiredSpace;
            float alignment = axis == 0 ? ((int)childAlignment % 3) * 0.5f : ((int)childAlignment / 3) * 0.5f;
            return (axis == 0 ? padding.left : padding.top) + surplusSpace * alignment;
        }

        protected override void OnEnable()
        {
            base.OnEnable();
            LayoutRebuilder.MarkLayoutForRebuild(rectTransform);
        }

        protected override void OnDisable()
        {
            LayoutRebuilder.MarkLayoutForRebuild(rectTransform);
            base.OnDisable();
        }

        protected override void OnRectTransformDimensionsChange()
        {
            base.OnRectTransformDimensionsChange();
            LayoutRebuilder.MarkLayoutForRebuild(rectTransform);
        }
    }

    public abstract partial class HorizontalOrVerticalLayoutGroup : LayoutGroup
    {
        public float spacing;
        public bool childForceExpandWidth = true;
        public bool childForceExpandHeight = true;
        public bool childControlWidth = true;
        public bool childControlHeight = true;
        /// <summary>
        /// Neither scale flag is read, unlike Unity, which multiplies child sizes and positions by
        /// the child's local scale when the flag is set.
        /// </summary>
        public bool childScaleWidth;
        public bool childScaleHeight;
        public bool reverseArrangement;

        private float ChildSize(RectTransform child, int axis, bool controlSize)
        {
            return controlSize ? LayoutUtility.GetPreferredSize(child, axis) : child.sizeDelta[axis];
        }

        protected void CalcAlongAxis(int axis, bool isVertical)
        {
            float combinedPadding = axis == 0 ? padding.horizontal : padding.vertical;
            bool controlSize = axis == 0 ? childControlWidth : childControlHeight;
            bool alongOtherAxis = isVertical ^ (axis == 1);
            float total = combinedPadding;
            for (int i = 0; i < rectChildren.Count; i++)
            {
                float size = ChildSize(rectChildren[i], axis, controlSize);
                if (alongOtherAxis)
                    total = Mathf.Max(size + combinedPadding, total);
                else
                    total += size + (i > 0 ? spacing : 0);
            }
            SetLayoutInputForAxis(total, total, -1, axis);
        }

        protected void SetChildrenAlongAxis(int axis, bool isVertical)
        {
            float size = rectTransform.rect.size[axis];
            bool controlSize = axis == 0 ? childControlWidth : childControlHeight;
            bool forceExpand = axis == 0 ? childForceExpandWidth : childForceExpandHeight;
            float innerSize = size - (axis == 0 ? padding.horizontal : padding.vertical);
            bool alongOtherAxis = isVertical ^ (axis == 1);
            if (alongOtherAxis)
            {
                foreach (RectTransform child in rectChildren)
                {
                    float childSize = ChildSize(child, axis, controlSize);
                    if (controlSize && forceExpand)
                        childSize = Mathf.Max(childSize, innerSize);
                    LayoutUtility.SetChildAlongAxis(child, axis, GetStartOffset(axis, childSize), childSize);
                }
                return;
            }
            float required = axis == 0 ? preferredWidth : preferredHeight;
            float pos = GetStartOffset(axis, required - (axis == 0 ? padding.horizontal : padding.vertical));
            float extra = 0f;
            // Surplus is split evenly among the children, ignoring their flexible sizes. A child
            // whose size is not controlled sits in the middle of its share, whatever the
            // childAlignment. Unity divides the surplus by flexible weights and places such a
            // child by the alignment.
            if (forceExpand && rectChildren.Count > 0 && size > required)
            {
                pos = axis == 0 ? padding.left : padding.top;
                extra = (size - required) / rectChildren.Count;
            }
            for (int i = 0; i < rectChildren.Count; i++)
            {
                RectTransform child = rectChildren[reverseArrangement ? rectChildren.Count - 1 - i : i];
                float childSize = ChildSize(child, axis, controlSize);
                float placed = controlSize ? childSize + extra : childSize;
                LayoutUtility.SetChildAlongAxis(child, axis, pos + (controlSize ? 0f : extra * 0.5f), placed);
                pos += childSize + extra + spacing;
            }
        }
    }

    public partial class HorizontalLayoutGroup : HorizontalOrVerticalLayoutGroup
    {
        public override void CalculateLayoutInputHorizontal()
        {
            base.CalculateLayoutInputHorizontal();
            CalcAlongAxis(0, false);
        }

        public override void CalculateLayoutInputVertical() { CalcAlongAxis(1, false); }
        public override void SetLayoutHorizontal() { SetChildrenAlongAxis(0, false); }
        public override void SetLayoutVertical() { SetChildrenAlongAxis(1, false); }
    }

    public partial class VerticalLayoutGroup : HorizontalOrVerticalLayoutGroup
    {
        public override void CalculateLayoutInputHorizontal()
        {
            base.CalculateLayoutInputHorizontal();
            CalcAlongAxis(0, true);
        }

        public override void CalculateLayoutInputVertical() { CalcAlongAxis(1, true); }
        public override void SetLayoutHorizontal() { SetChildrenAlongAxis(0, true); }
        public override void SetLayoutVertical() { SetChildrenAlongAxis(1, true); }
    }

    /// <summary>
    /// Places children in cells of cellSize, row by row (or column by column), from the start corner.
    /// </summary>
    public partial class GridLayoutGroup : LayoutGroup
    {
        public enum Corner { UpperLeft = 0, UpperRight = 1, LowerLeft = 2, LowerRight = 3 }
        public enum Axis { Horizontal = 0, Vertical = 1 }
        public enum Constraint { Flexible = 0, FixedColumnCount = 1, FixedRowCount = 2 }

        public Corner startCorner = Corner.UpperLeft;
        public Axis startAxis = Axis.Horizontal;
        public Vector2 cellSize = new Vector2(100, 100);
        public Vector2 spacing = Vector2.zero;
        public Constraint constraint = Constraint.Flexible;
        private int m_ConstraintCount = 2;

        public int constraintCount { get { return m_ConstraintCount; } set { m_ConstraintCount = Mathf.Max(1, value); } }

        private void GetCounts(out int cellCountX, out int cellCountY)
        {
            int count = rectChildren.Count;
            if (constraint == Constraint.FixedColumnCount)
            {
                cellCountX = m_ConstraintCount;
                cellCountY = Mathf.CeilToInt(count / (float)cellCountX - 0.001f);
            }
            else if (constraint == Constraint.FixedRowCount)
            {
                cellCountY = m_ConstraintCount;
                cellCountX = Mathf.CeilToInt(count / (float)cellCountY - 0.001f);
            }
            else
            {
                float width = rectTransform.rect.size.x;
                cellCountX = Mathf.Max(1, Mathf.FloorToInt((width - padding.horizontal + spacing.x + 0.001f) / (cellSize.x + spacing.x)));
                cellCountY = Mathf.CeilToInt(count / (float)cellCountX);
            }
            cellCountX = Mathf.Max(1, cellCountX);
            cellCountY = Mathf.Max(1, cellCountY);
        }

        public override void CalculateLayoutInputHorizontal()
        {
            base.CalculateLayoutInputHorizontal();
            int x, y;
            GetCounts(out x, out y);
            // With the Flexible constraint, the column count comes from the current width. Unity
            // instead reports one column as the minimum and the square root of the child count,
            // rounded up, as the preferred.
            float w = padding.horizontal + (cellSize.x + spacing.x) * x - spacing.x;
            SetLayoutInputForAxis(w, w, -1, 0);
        }

        public override void CalculateLayoutInputVertical()
        {
            int x, y;
            GetCounts(out x, out y);
            float h = padding.vertical + (cellSize.y + spacing.y) * y - spacing.y;
            SetLayoutInputForAxis(h, h, -1, 1);
        }

        public override void SetLayoutHorizontal() { SetCellsAlongAxis(0); }
        public override void SetLayoutVertical() { SetCellsAlongAxis(1); }

        private void SetCellsAlongAxis(int axis)
        {
            int cellCountX, cellCountY;
            GetCounts(out cellCountX, out cellCountY);
            int cornerX = (int)startCorner % 2;
            int cornerY = (int)startCorner / 2;
            int cellsPerMainAxis = startAxis == Axis.Horizontal ? cellCountX : cellCountY;
            int actualCellCountX = Mathf.Clamp(cellCountX, 1, rectChildren.Count);
            int actualCellCountY = Mathf.Clamp(cellCountY, 1, Mathf.CeilToInt(rectChildren.Count / (float)cellsPerMainAxis));
            Vector2 requiredSpace = new Vector2(actualCellCountX * cellSize.x + (actualCellCountX - 1) * spacing.x,
                                                actualCellCountY * cellSize.y + (actualCellCountY - 1) * spacing.y);
            Vector2 startOffset = new Vector2(GetStartOffset(0, requiredSpace.x), GetStartOffset(1, requiredSpace.y));
            for (int i = 0; i < rectChildren.Count; i++)
            {
                int positionX = startAxis == Axis.Horizontal ? i % cellsPerMainAxis : i / cellsPerMainAxis;
                int positionY = startAxis == Axis.Horizontal ? i / cellsPerMainAxis : i % cellsPerMainAxis;
                if (cornerX == 1)
                    positionX = actualCellCountX - 1 - positionX;
                if (cornerY == 1)
                    positionY = actualCellCountY - 1 - positionY;
                if (axis == 0)
                    LayoutUtility.SetChildAlongAxis(rectChildren[i], 0, startOffset.x + (cellSize.x + spacing.x) * positionX, cellSize.x);
                else
                    LayoutUtility.SetChildAlongAxis(rectChildren[i], 1, startOffset.y + (cellSize.y + spacing.y) * positionY, cellSize.y);
            }
        }
    }

    /// <summary>
    /// Sizes its own rectangle to its preferred (or minimum) size.
    /// </summary>
    public partial class ContentSizeFitter : UIBehaviour, ILayoutSelfController
    {
        public enum FitMode { Unconstrained = 0, MinSize = 1, PreferredSize = 2 }

        public FitMode horizontalFit = FitMode.Unconstrained;
        public FitMode verticalFit = FitMode.Unconstrained;

        private void HandleSelfFittingAlongAxis(int axis)
        {
            FitMode fitting = axis == 0 ? horizontalFit : verticalFit;
            if (fitting == FitMode.Unconstrained)
                return;
            RectTransform rect = transform as RectTransform;
            float size = fitting == FitMode.MinSize ? LayoutUtility.GetMinSize(rect, axis) : LayoutUtility.GetPreferredSize(rect, axis);
            LayoutUtility.SetSize(rect, axis, size);
        }

        public virtual void SetLayoutHorizontal() { HandleSelfFittingAlongAxis(0); }
        public virtual void SetLayoutVertical() { HandleSelfFittingAlongAxis(1); }

        protected override void OnEnable()
        {
            base.OnEnable();
            LayoutRebuilder.MarkLayoutForRebuild(transform as RectTransform);
        }
    }

    /// <summary>
    /// Rebuilds layouts: inputs bottom-up, then self fitters and groups top-down, horizontal before vertical.
    /// Marked layouts are rebuilt before the canvases render.
    /// </summary>
    public partial class LayoutRebuilder
    {
        private static readonly List<RectTransform> s_Pending = new List<RectTransform>();

        private static bool IsController(Component c)
        {
            return c is ILayoutController && (!(c is Behaviour) || ((Behaviour)c).isActiveAndEnabled);
        }

        private static bool HasGroup(Transform t)
        {
            foreach (Component c in t.GetComponents<Component>())
                if (c is ILayoutGroup && IsController(c))
                    return true;
            return false;
        }

        /// <summary>
        /// Queues the topmost parent of the chain of layout groups above the rectangle.
        /// </summary>
        public static void MarkLayoutForRebuild(RectTransform rect)
        {
            if (rect == null)
                return;
            Transform layoutRoot = rect;
            for (Transform parent = rect.parent; parent != null && HasGroup(parent); parent = parent.parent)
                layoutRoot = parent;
            RectTransform root = layoutRoot as RectTransform;
            // A rectangle with no layout group above it is queued even when it has no layout
            // controller of its own, unlike Unity, which then queues nothing.
            if (root != null && !s_Pending.Contains(root))
            {
                s_Pending.Add(root);
                CanvasUpdateDriver.Ensure();
            }
        }

        public static void ForceRebuildLayoutImmediate(RectTransform layoutRoot)
        {
            if (layoutRoot == null)
                return;
            CalculateInputs(layoutRoot, 0);
            SetLayout(layoutRoot, 0);
            CalculateInputs(layoutRoot, 1);
            SetLayout(layoutRoot, 1);
        }

        internal static void PerformPendingRebuilds()
        {
            if (s_Pending.Count == 0)
                return;
            RectTransform[] roots = s_Pending.ToArray();
            s_Pending.Clear();
            foreach (RectTransform root in roots)
            {
                if (root != null && root.gameObject.activeInHierarchy)
                    ForceRebuildLayoutImmediate(root);
            }
        }

        private static void CalculateInputs(Transform t, int axis)
        {
            if (!t.gameObject.activeInHierarchy)
                return;
            // The whole active subtree is visited here and in SetLayout. Unity stops descending at
            // a rectangle with no enabled layout element (for inputs) or no enabled layout
            // controller (for placement).
            for (int i = 0; i < t.childCount; i++)
                CalculateInputs(t.GetChild(i), axis);
            foreach (Component c in t.GetComponents<Component>())
            {
                ILayoutElement element = c as ILayoutElement;
                if (element == null || (c is Behaviour && !((Behaviour)c).isActiveAndEnabled))
                    continue;
                if (axis == 0)
                    element.CalculateLayoutInputHorizontal();
                else
                    element.CalculateLayoutInputVertical();
            }
        }

        private static void SetLayout(Transform t, int axis)
        {
            if (!t.gameObject.activeInHierarchy)
                return;
            Component[] comps = t.GetComponents<Component>();
            // Self controllers first, then the groups, as the engine does.
            for (int pass = 0; pass < 2; pass++)
            {
                foreach (Component c in comps)
                {
                    if (!IsController(c) || (c is ILayoutSelfController) != (pass == 0))
                        continue;
                    ILayoutController controller = (ILayoutController)c;
                    if (axis == 0)
                        controller.SetLayoutHorizontal();
                    else
                        controller.SetLayoutVertical();
                }
            }
            for (int i = 0; i < t.childCount; i++)
                SetLayout(t.GetChild(i), axis);
        }
    }

    /// <summary>
    /// Sets its canvas's scale factor from the screen size against the reference resolution.
    /// </summary>
    public partial class CanvasScaler : UIBehaviour
    {
        public enum ScaleMode { ConstantPixelSize, ScaleWithScreenSize, ConstantPhysicalSize }
        public enum ScreenMatchMode { MatchWidthOrHeight = 0, Expand = 1, Shrink = 2 }
        public enum Unit { Centimeters, Millimeters, Inches, Points, Picas }

        public ScaleMode uiScaleMode = ScaleMode.ConstantPixelSize;
        public float referencePixelsPerUnit = 100;
        public float scaleFactor = 1;
        public Vector2 referenceResolution = new Vector2(800, 600);
        public ScreenMatchMode screenMatchMode = ScreenMatchMode.MatchWidthOrHeight;
        public float matchWidthOrHeight;
        public Unit physicalUnit = Unit.Points;
        public float fallbackScreenDPI = 96;
        public float defaultSpriteDPI = 96;
        public float dynamicPixelsPerUnit = 1;

        protected virtual void Update()
        {
            Canvas canvas = GetComponent<Canvas>();
            if (canvas == null || !canvas.isRootCanvas || canvas.renderMode == RenderMode.WorldSpace)
                return;
            float factor = scaleFactor;
            // ConstantPhysicalSize just keeps scaleFactor here, unlike Unity, which derives the
            // factor from the screen DPI (or fallbackScreenDPI) and defaultSpriteDPI.
            // dynamicPixelsPerUnit is never applied either.
            if (uiScaleMode == ScaleMode.ScaleWithScreenSize && referenceResolution.x > 0 && referenceResolution.y > 0)
            {
                float scaleX = Screen.width / referenceResolution.x;
                float scaleY = Screen.height / referenceResolution.y;
                switch (screenMatchMode)
                {
                    case ScreenMatchMode.MatchWidthOrHeight:
                        float logWidth = Mathf.Log(scaleX, 2);
                        float logHeight = Mathf.Log(scaleY, 2);
                        factor = Mathf.Pow(2, Mathf.Lerp(logWidth, logHeight, matchWidthOrHeight));
                        break;
                    case ScreenMatchMode.Expand:
                        factor = Mathf.Min(scaleX, scaleY);
                        break;
                    case ScreenMatchMode.Shrink:
                        factor = Mathf.Max(scaleX, scaleY);
                        break;
                }
            }
            canvas.scaleFactor = factor;
            canvas.referencePixelsPerUnit = referencePixelsPerUnit;
        }
    }

    /// <summary>
    /// Hits the enabled graphics of its canvas under the pointer, topmost first.
    /// </summary>
    public partial class GraphicRaycaster : BaseRaycaster
    {
        public enum BlockingObjects { None = 0, TwoD = 1, ThreeD = 2, All = 3 }

        public bool ignoreReversedGraphics = true;
        public BlockingObjects blockingObjects = BlockingObjects.None;

        private Canvas canvas { get { return GetComponent<Canvas>(); } }

        public override Camera eventCamera
        {
            get
            {
                Canvas c = canvas;
                if (c == null || c.renderMode == RenderMode.ScreenSpaceOverlay || (c.renderMode == RenderMode.ScreenSpaceCamera && c.worldCamera == null))
                    return null;
                return c.worldCamera != null ? c.worldCamera : Camera.main;
            }
        }

        public override int sortOrderPriority
        {
            get { return canvas != null && canvas.renderMode == RenderMode.ScreenSpaceOverlay ? canvas.sortingOrder : base.sortOrderPriority; }
        }

        public override void Raycast(PointerEventData eventData, List<RaycastResult> resultAppendList)
        {
            Canvas c = canvas;
            if (c == null)
                return;
            Camera cam = eventCamera;
            // blockingObjects and ignoreReversedGraphics are never read, and hits are appended in
            // active-graphic order without sorting. Unity can block on physics, skips back-facing
            // graphics and sorts hits by depth, topmost first.
            foreach (Graphic graphic in Graphic.s_ActiveGraphics.ToArray())
            {
                if (graphic == null || !graphic.raycastTarget || graphic.canvasRenderer.cull || graphic.rectTransform == null)
                    continue;
                Canvas gc = graphic.canvas;
                if (gc == null || gc.rootCanvas != c.rootCanvas)
                    continue;
                if (!RectTransformUtility.RectangleContainsScreenPoint(graphic.rectTransform, eventData.position, cam))
                    continue;
                if (!graphic.Raycast(eventData.position, cam))
                    continue;
                RaycastResult result = new RaycastResult();
                result.gameObject = graphic.gameObject;
                result.module = this;
                result.index = resultAppendList.Count;
                result.depth = graphic.depth;
                result.sortingLayer = gc.sortingLayerID;
                result.sortingOrder = gc.sortingOrder;
                result.screenPosition = eventData.position;
                resultAppendList.Add(result);
            }
        }
    }
}

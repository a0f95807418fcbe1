// Stand-in for UnityEngine.UI's graphics (Graphic, Text, Image, RawImage, Mask, RectMask2D): values are kept and measured, nothing is drawn.
using System;
using System.Collections.Generic;
using System.Text;
using UnityEngine.Events;
using UnityEngine.EventSystems;

namespace UnityEngine.UI
{
    public interface IClippable
    {
        GameObject gameObject { get; }
        void RecalculateClipping();
        RectTransform rectTransform { get; }
        void Cull(Rect clipRect, bool validRect);
        void SetClipRect(Rect value, bool validRect);
    }

    public interface IClipper
    {
        void PerformClipping();
    }

    public interface IMaterialModifier
    {
        Material GetModifiedMaterial(Material baseMaterial);
    }

    public interface IMaskable
    {
        void RecalculateMasking();
    }

    /// <summary>
    /// Base of the UI elements that draw: colour, material and the hit test the raycaster uses.
    /// </summary>
    public abstract partial class Graphic : UIBehaviour
    {
        // The enabled graphics, in order of enabling, for the raycaster.
        internal static readonly List<Graphic> s_ActiveGraphics = new List<Graphic>();
        private static Material s_DefaultUI;

        protected Material m_Material;
        [SerializeField] private Color m_Color = Color.white;
        [SerializeField] private bool m_RaycastTarget = true;
        private CanvasRenderer m_CanvasRenderer;

        public static Material defaultGraphicMaterial
        {
            get
            {
                if (s_DefaultUI == null)
                    s_DefaultUI = new Material(Shader.Find("UI/Default"));
                return s_DefaultUI;
            }
        }

        public virtual Color color { get { return m_Color; } set { if (m_Color != value) { m_Color = value; SetVerticesDirty(); } } }
        public virtual bool raycastTarget { get { return m_RaycastTarget; } set { m_RaycastTarget = value; } }

        public virtual Material defaultMaterial { get { return defaultGraphicMaterial; } }
        public virtual Material material
        {
            get { return m_Material != null ? m_Material : defaultMaterial; }
            set { if (m_Material != value) { m_Material = value; SetMaterialDirty(); } }
        }
        public virtual Material materialForRendering
        {
            get
            {
                Material mat = material;
                foreach (Component c in GetComponents<Component>())
                {
                    IMaterialModifier modifier = c as IMaterialModifier;
                    if (modifier != null)
                        mat = modifier.GetModifiedMaterial(mat);
                }
                return mat;
            }
        }
        public virtual Texture mainTexture { get { return null; } }

        public RectTransform rectTransform { get { return transform as RectTransform; } }
        public Canvas canvas { get { return GetComponentInParent<Canvas>(); } }
        public CanvasRenderer canvasRenderer
        {
            get
            {
                if (m_CanvasRenderer == null)
                {
                    m_CanvasRenderer = GetComponent<CanvasRenderer>();
                    if (m_CanvasRenderer == null)
                        m_CanvasRenderer = gameObject.AddComponent<CanvasRenderer>();
                }
                return m_CanvasRenderer;
            }
        }

        /// <summary>
        /// Place in the hierarchy walk of its canvas; later (drawn on top) is larger.
        /// </summary>
        public int depth
        {
            get
            {
                // Here depth is computed from sibling indices, so a graphic that is not drawn
                // still gets a value. For example, index 2 under a child at index 0 of the canvas
                // gives 3 + 1 = 4. Unity reads the canvas renderer's absolute depth, which is -1
                // for a graphic that is not drawn.
                int d = 0;
                for (Transform t = transform; t != null && t.GetComponent<Canvas>() == null; t = t.parent)
                    d += t.GetSiblingIndex() + 1;
                return d;
            }
        }

        public virtual void SetAllDirty() { SetLayoutDirty(); SetVerticesDirty(); SetMaterialDirty(); }
        /// <summary>
        /// These dirty calls do nothing here, so no rebuild is queued. In Unity they register the
        /// graphic for a layout, mesh or material rebuild before the canvases render.
        /// </summary>
        public virtual void SetLayoutDirty() { }
        public virtual void SetVerticesDirty() { }
        public virtual void SetMaterialDirty() { }
        public virtual void SetNativeSize() { }
        public virtual void Rebuild(int update) { }

        public void CrossFadeColor(Color targetColor, float duration, bool ignoreTimeScale, bool useAlpha)
        {
            // The colour is set at once, and duration and ignoreTimeScale are ignored. Unity
            // tweens from the current colour over the duration.
            canvasRenderer.SetColor(useAlpha ? targetColor : new Color(targetColor.r, targetColor.g, targetColor.b, canvasRenderer.GetAlpha()));
        }

        public void CrossFadeAlpha(float alpha, float duration, bool ignoreTimeScale)
        {
            // The alpha is set at once. Unity fades to it over the duration.
            canvasRenderer.SetAlpha(alpha);
        }

        public Rect GetPixelAdjustedRect()
        {
            // Unity pixel-adjusts this rectangle for a pixel-perfect canvas; here it is the plain
            // rect.
            return rectTransform.rect;
        }

        /// <summary>
        /// A hit unless a CanvasGroup on the way up blocks raycasts.
        /// </summary>
        public virtual bool Raycast(Vector2 sp, Camera eventCamera)
        {
            // Only CanvasGroup components are consulted here. Unity also asks each
            // ICanvasRaycastFilter on the way up, such as Mask, RectMask2D and Image, so points
            // those would reject still count as hits here.
            if (!isActiveAndEnabled)
                return false;
            for (Transform t = transform; t != null; t = t.parent)
            {
                CanvasGroup group = t.GetComponent<CanvasGroup>();
                if (group != null && group.enabled)
                {
                    if (!group.blocksRaycasts)
                        return false;
                    if (group.ignoreParentGroups)
                        break;
                }
            }
            return true;
        }

        protected override void OnEnable()
        {
            base.OnEnable();
            s_ActiveGraphics.Add(this);
            SetAllDirty();
        }

        protected override void OnDisable()
        {
            s_ActiveGraphics.Remove(this);
            base.OnDisable();
        }
    }

    public abstract partial class MaskableGraphic : Graphic, IClippable, IMaterialModifier, IMaskable
    {
        [Serializable]
        public partial class CullStateChangedEvent : UnityEvent<bool> { }

        private RectMask2D m_ParentMask;
        private bool m_Maskable = true;

        public CullStateChangedEvent onCullStateChanged = new CullStateChangedEvent();
        public bool maskable { get { return m_Maskable; } set { m_Maskable = value; } }

        public virtual void Cull(Rect clipRect, bool validRect)
        {
            bool cull = !validRect || !RectsOverlap(clipRect, rootCanvasRect);
            if (canvasRenderer.cull != cull)
            {
                canvasRenderer.cull = cull;
                onCullStateChanged.Invoke(cull);
            }
        }

        public virtual void SetClipRect(Rect clipRect, bool validRect)
        {
            if (validRect)
                canvasRenderer.EnableRectClipping(clipRect);
            else
                canvasRenderer.DisableRectClipping();
        }

        public virtual void RecalculateClipping()
        {
            RectMask2D newParent = maskable && isActiveAndEnabled ? GetComponentInParent<RectMask2D>() : null;
            if (m_ParentMask != null && newParent != m_ParentMask)
                m_ParentMask.RemoveClippable(this);
            if (newParent != null)
                newParent.AddClippable(this);
            m_ParentMask = newParent;
        }

        public virtual void RecalculateMasking() { SetMaterialDirty(); }

        public virtual Material GetModifiedMaterial(Material baseMaterial)
        {
            // The material is returned unchanged, so a Mask above never changes what a child uses.
            // Unity returns a stencil material when masking applies.
            return baseMaterial;
        }

        private static bool RectsOverlap(Rect a, Rect b)
        {
            return b.xMax > a.xMin && b.xMin < a.xMax && b.yMax > a.yMin && b.yMin < a.yMax;
        }

        private Rect rootCanvasRect
        {
            get
            {
                Canvas c = canvas;
                return RectMask2D.GetRectInCanvas(rectTransform, c != null ? c.rootCanvas.transform : null);
            }
        }

        protected override void OnEnable()
        {
            base.OnEnable();
            RecalculateClipping();
        }

        protected override void OnDisable()
        {
            base.OnDisable();
            if (m_ParentMask != null)
                m_ParentMask.RemoveClippable(this);
            m_ParentMask = null;
        }

        protected override void OnTransformParentChanged()
        {
            base.OnTransformParentChanged();
            RecalculateClipping();
        }
    }

    /// <summary>
    /// A text label. The preferred size is measured from the font's glyph advances.
    /// </summary>
    public partial class Text : MaskableGraphic, ILayoutElement
    {
        [SerializeField] protected string m_Text = string.Empty;
        private Font m_Font;

        public int fontSize = 14;
        public FontStyle fontStyle = FontStyle.Normal;
        public float lineSpacing = 1f;
        public bool supportRichText = true;
        public TextAnchor alignment = TextAnchor.UpperLeft;
        public bool alignByGeometry;
        public bool resizeTextForBestFit;
        public int resizeTextMinSize = 10;
        public int resizeTextMaxSize = 40;
        public HorizontalWrapMode horizontalOverflow = HorizontalWrapMode.Wrap;
        public VerticalWrapMode verticalOverflow = VerticalWrapMode.Truncate;

        public virtual string text
        {
            get { return m_Text; }
            set
            {
                if (value == null)
                    value = string.Empty;
                if (m_Text != value)
                {
                    m_Text = value;
                    SetVerticesDirty();
                    SetLayoutDirty();
                }
            }
        }

        public Font font
        {
            get { return m_Font; }
            set { if (m_Font != value) { m_Font = value; SetAllDirty(); } }
        }

        public override Texture mainTexture
        {
            get { return m_Font != null && m_Font.material != null ? m_Font.material.mainTexture : null; }
        }

        public float pixelsPerUnit
        {
            get
            {
                Canvas c = canvas;
                return c != null ? c.scaleFactor : 1f;
            }
        }

        public void FontTextureChanged()
        {
            SetAllDirty();
        }

        /// <summary>
        /// The text without rich text tags when rich text is on.
        /// </summary>
        private string VisibleText()
        {
            if (!supportRichText || m_Text.IndexOf('<') < 0)
                return m_Text;
            return System.Text.RegularExpressions.Regex.Replace(m_Text, "</?(b|i|size|color|material|quad)(=[^>]*)?>", "");
        }

        private float Advance(char ch)
        {
            if (m_Font == null)
                return fontSize * (ch >= 0x1100 ? 1f : 0.5f);
            CharacterInfo info;
            m_Font.GetCharacterInfo(ch, out info, fontSize, fontStyle);
            return info.advance;
        }

        /// <summary>
        /// Splits into lines at line breaks and, when wrapping, where a line passes the width.
        /// </summary>
        private List<float> LineWidths(float maxWidth)
        {
            List<float> widths = new List<float>();
            foreach (string line in VisibleText().Split('\n'))
            {
                float w = 0f;
                foreach (char ch in line)
                {
                    float a = Advance(ch);
                    if (maxWidth > 0f && w > 0f && w + a > maxWidth)
                    {
                        widths.Add(w);
                        w = 0f;
                    }
                    w += a;
                }
                widths.Add(w);
            }
            return widths;
        }

        public virtual void CalculateLayoutInputHorizontal() { }
        public virtual void CalculateLayoutInputVertical() { }
        public virtual float minWidth { get { return 0; } }
        public virtual float minHeight { get { return 0; } }
        public virtual float flexibleWidth { get { return -1; } }
        public virtual float flexibleHeight { get { return -1; } }
        public virtual int layoutPriority { get { return 0; } }

        public virtual float preferredWidth
        {
            get
            {
                float max = 0f;
                foreach (float w in LineWidths(0f))
                    max = Mathf.Max(max, w);
                return max;
            }
        }

        public virtual float preferredHeight
        {
            get
            {
                float width = horizontalOverflow == HorizontalWrapMode.Wrap && rectTransform != null ? rectTransform.rect.width : 0f;
                return LineWidths(width).Count * fontSize * lineSpacing;
            }
        }
    }

    /// <summary>
    /// A sprite on the UI; fill and type are kept for whoever reads them.
    /// </summary>
    public partial class Image : MaskableGraphic, ILayoutElement
    {
        public enum Type { Simple = 0, Sliced = 1, Tiled = 2, Filled = 3 }
        public enum FillMethod { Horizontal = 0, Vertical = 1, Radial90 = 2, Radial180 = 3, Radial360 = 4 }
        public enum OriginHorizontal { Left, Right }
        public enum OriginVertical { Bottom, Top }
        public enum Origin360 { Bottom, Right, Top, Left }

        private Sprite m_Sprite;
        private Sprite m_OverrideSprite;
        private float m_FillAmount = 1f;

        public Type type = Type.Simple;
        public FillMethod fillMethod = FillMethod.Radial360;
        public bool fillCenter = true;
        public bool fillClockwise = true;
        public int fillOrigin;
        public bool preserveAspect;
        /// <summary>
        /// This value is only kept; no alpha hit test reads it here. Unity's Image rejects raycasts
        /// where the sprite's alpha is below it.
        /// </summary>
        public float alphaHitTestMinimumThreshold;
        public bool useSpriteMesh;

        public Sprite sprite
        {
            get { return m_Sprite; }
            set { if (m_Sprite != value) { m_Sprite = value; SetAllDirty(); } }
        }

        public Sprite overrideSprite
        {
            get { return m_OverrideSprite != null ? m_OverrideSprite : m_Sprite; }
            set { m_OverrideSprite = value; SetAllDirty(); }
        }

        public float fillAmount
        {
            get { return m_FillAmount; }
            set { m_FillAmount = Mathf.Clamp01(value); SetVerticesDirty(); }
        }

        public override Texture mainTexture
        {
            get { return overrideSprite != null ? overrideSprite.texture : null; }
        }

        public override void SetNativeSize()
        {
            Sprite s = overrideSprite;
            if (s == null)
                return;
            rectTransform.anchorMax = rectTransform.anchorMin;
            // The sprite's pixel size is used as is. Unity divides it by pixelsPerUnit, which is
            // the sprite's pixels per unit over the canvas reference pixels per unit.
            rectTransform.sizeDelta = new Vector2(s.rect.width, s.rect.height);
            SetAllDirty();
        }

        public virtual void CalculateLayoutInputHorizontal() { }
        public virtual void CalculateLayoutInputVertical() { }
        public virtual float minWidth { get { return 0; } }
        public virtual float minHeight { get { return 0; } }
        public virtual float flexibleWidth { get { return -1; } }
        public virtual float flexibleHeight { get { return -1; } }
        public virtual int layoutPriority { get { return 0; } }
        /// <summary>
        /// The preferred size also uses the raw sprite size. Unity divides by pixelsPerUnit and
        /// uses the border size for sliced and tiled images.
        /// </summary>
        public virtual float preferredWidth { get { return overrideSprite != null ? overrideSprite.rect.width : 0f; } }
        public virtual float preferredHeight { get { return overrideSprite != null ? overrideSprite.rect.height : 0f; } }
    }

    public partial class RawImage : MaskableGraphic
    {
        private Texture m_Texture;
        public Rect uvRect = new Rect(0f, 0f, 1f, 1f);

        public Texture texture
        {
            get { return m_Texture; }
            set { if (m_Texture != value) { m_Texture = value; SetAllDirty(); } }
        }

        public override Texture mainTexture { get { return m_Texture; } }

        public override void SetNativeSize()
        {
            if (m_Texture == null)
                return;
            rectTransform.anchorMax = rectTransform.anchorMin;
            rectTransform.sizeDelta = new Vector2(m_Texture.width * uvRect.width, m_Texture.height * uvRect.height);
        }
    }

    /// <summary>
    /// A stencil mask by its graphic; children are masked by the renderer, which is not rebuilt.
    /// </summary>
    public partial class Mask : UIBehaviour, IMaterialModifier
    {
        [SerializeField] private bool m_ShowMaskGraphic = true;
        private Graphic m_Graphic;

        public bool showMaskGraphic { get { return m_ShowMaskGraphic; } set { m_ShowMaskGraphic = value; } }
        public RectTransform rectTransform { get { return transform as RectTransform; } }
        public Graphic graphic { get { return m_Graphic != null ? m_Graphic : (m_Graphic = GetComponent<Graphic>()); } }

        public virtual bool MaskEnabled() { return IsActive() && graphic != null; }

        public virtual bool IsRaycastLocationValid(Vector2 sp, Camera eventCamera)
        {
            return !isActiveAndEnabled || RectTransformUtility.RectangleContainsScreenPoint(rectTransform, sp, eventCamera);
        }

        public virtual Material GetModifiedMaterial(Material baseMaterial)
        {
            // The material is returned unchanged, so nothing is masked and showMaskGraphic hides
            // nothing. Unity returns stencil materials that write the mask and, when
            // showMaskGraphic is off, hide the mask's own graphic.
            return baseMaterial;
        }

        protected override void OnEnable()
        {
            base.OnEnable();
            if (graphic != null)
                graphic.SetMaterialDirty();
        }

        protected override void OnDisable()
        {
            base.OnDisable();
            if (graphic != null)
                graphic.SetMaterialDirty();
        }
    }

    /// <summary>
    /// Clips its clippables to its rectangle in the root canvas space; the clipping runs before the canvases render.
    /// </summary>
    public partial class RectMask2D : UIBehaviour, IClipper
    {
        private static readonly List<RectMask2D> s_Clippers = new List<RectMask2D>();
        private readonly HashSet<IClippable> m_ClipTargets = new HashSet<IClippable>();
        private Canvas m_Canvas;

        /// <summary>
        /// Padding and softness are kept but not used by PerformClipping. Unity shrinks the clip
        /// rectangle by the padding and softens its edges.
        /// </summary>
        public Vector4 padding;
        public Vector2Int softness;

        public RectTransform rectTransform { get { return transform as RectTransform; } }

        public Rect canvasRect
        {
            get
            {
                if (m_Canvas == null)
                    m_Canvas = GetComponentInParent<Canvas>();
                return GetRectInCanvas(rectTransform, m_Canvas != null ? m_Canvas.rootCanvas.transform : null);
            }
        }

        internal static Rect GetRectInCanvas(RectTransform rt, Transform canvasTransform)
        {
            Vector3[] corners = new Vector3[4];
            rt.GetWorldCorners(corners);
            if (canvasTransform != null)
            {
                for (int i = 0; i < 4; ++i)
                    corners[i] = canvasTransform.InverseTransformPoint(corners[i]);
            }
            return new Rect(corners[0].x, corners[0].y, corners[2].x - corners[0].x, corners[2].y - corners[0].y);
        }

        public bool IsRaycastLocationValid(Vector2 sp, Camera eventCamera)
        {
            return !isActiveAndEnabled || RectTransformUtility.RectangleContainsScreenPoint(rectTransform, sp, eventCamera);
        }

        public void AddClippable(IClippable clippable)
        {
            if (clippable != null)
                m_ClipTargets.Add(clippable);
        }

        public void RemoveClippable(IClippable clippable)
        {
            if (clippable == null)
                return;
            clippable.SetClipRect(new Rect(), false);
            m_ClipTargets.Remove(clippable);
        }

        public virtual void PerformClipping()
        {
            // Only this mask's own rectangle is used. Unity intersects it with the rectangles of
            // enclosing RectMask2D components, so nested masks clip tighter there.
            Rect clipRect = canvasRect;
            foreach (IClippable clippable in new List<IClippable>(m_ClipTargets))
            {
                clippable.SetClipRect(clipRect, true);
                clippable.Cull(clipRect, true);
            }
        }

        internal static void PerformAllClipping()
        {
            foreach (RectMask2D clipper in s_Clippers.ToArray())
            {
                if (clipper != null && clipper.isActiveAndEnabled)
                    clipper.PerformClipping();
            }
        }

        protected override void OnEnable()
        {
            base.OnEnable();
            s_Clippers.Add(this);
            CanvasUpdateDriver.Ensure();
            foreach (Component c in gameObject.GetComponentsInChildren<Component>())
            {
                IClippable clippable = c as IClippable;
                if (clippable != null)
                    clippable.RecalculateClipping();
            }
        }

        protected override void OnDisable()
        {
            base.OnDisable();
            s_Clippers.Remove(this);
            foreach (IClippable clippable in new List<IClippable>(m_ClipTargets))
                clippable.RecalculateClipping();
            m_ClipTargets.Clear();
        }
    }
}

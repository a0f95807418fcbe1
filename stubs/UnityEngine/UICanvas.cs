// Stand-in for Unity's Canvas, CanvasGroup, CanvasRenderer and RectTransformUtility: values are kept, the rectangle math is real.
using System;
using System.Collections.Generic;
using UnityEngine.UI;

namespace UnityEngine
{
    public enum RenderMode { ScreenSpaceOverlay = 0, ScreenSpaceCamera = 1, WorldSpace = 2 }

    [Flags]
    public enum AdditionalCanvasShaderChannels { None = 0, TexCoord1 = 1, TexCoord2 = 2, TexCoord3 = 4, Normal = 8, Tangent = 16 }

    public partial class Canvas : Behaviour
    {
        public delegate void WillRenderCanvases();

        private static event WillRenderCanvases s_WillRenderCanvases;

        /// <summary>
        /// Raised once a frame after LateUpdate, by a hidden driver made on the first subscription.
        /// </summary>
        public static event WillRenderCanvases willRenderCanvases
        {
            add { CanvasUpdateDriver.Ensure(); s_WillRenderCanvases += value; }
            remove { s_WillRenderCanvases -= value; }
        }

        public RenderMode renderMode = RenderMode.ScreenSpaceOverlay;
        public Camera worldCamera;
        public int sortingOrder;
        public bool overrideSorting;
        public float planeDistance = 100f;
        public float scaleFactor = 1f;
        public float referencePixelsPerUnit = 100f;
        public bool pixelPerfect;
        public string sortingLayerName = "Default";
        public int sortingLayerID;
        public int targetDisplay;
        public float normalizedSortingGridSize = 0.1f;
        public AdditionalCanvasShaderChannels additionalShaderChannels;

        public bool isRootCanvas
        {
            get { return transform.parent == null || transform.parent.GetComponentInParent<Canvas>() == null; }
        }

        public Canvas rootCanvas
        {
            get
            {
                Canvas root = this;
                for (Transform t = transform.parent; t != null; t = t.parent)
                {
                    Canvas c = t.GetComponent<Canvas>();
                    if (c != null)
                        root = c;
                }
                return root;
            }
        }

        public int renderOrder { get { return sortingOrder; } }

        public Rect pixelRect
        {
            // This is always the whole screen. In Unity, a Screen Space - Camera canvas takes the
            // pixel rectangle of its camera.
            get { return new Rect(0, 0, Screen.width, Screen.height); }
        }

        public static void ForceUpdateCanvases()
        {
            SendWillRenderCanvases();
        }

        /// <summary>
        /// Runs the pending layout rebuilds and clipping, then the willRenderCanvases listeners.
        /// </summary>
        internal static void SendWillRenderCanvases()
        {
            LayoutRebuilder.PerformPendingRebuilds();
            RectMask2D.PerformAllClipping();
            if (s_WillRenderCanvases != null)
                s_WillRenderCanvases();
        }
    }

    /// <summary>
    /// Hidden object whose LateUpdate sends the canvases' per-frame update through the frame loop.
    /// </summary>
    internal partial class CanvasUpdateDriver : MonoBehaviour
    {
        private static CanvasUpdateDriver s_Instance;

        internal static void Ensure()
        {
            if (s_Instance != null)
                return;
            GameObject go = new GameObject("[CanvasUpdateDriver]");
            go.hideFlags = HideFlags.HideAndDontSave;
            Object.DontDestroyOnLoad(go);
            s_Instance = go.AddComponent<CanvasUpdateDriver>();
        }

        void LateUpdate()
        {
            Canvas.SendWillRenderCanvases();
        }
    }

    public partial class CanvasGroup : Behaviour
    {
        private float m_Alpha = 1f;
        public float alpha { get { return m_Alpha; } set { m_Alpha = Mathf.Clamp01(value); } }
        public bool interactable = true;
        public bool blocksRaycasts = true;
        public bool ignoreParentGroups;

        public bool IsRaycastLocationValid(Vector2 sp, Camera eventCamera)
        {
            return blocksRaycasts;
        }
    }

    public partial class CanvasRenderer : Component
    {
        private Color m_Color = Color.white;
        public bool cull;
        public bool hasPopInstruction;
        public int materialCount;
        public int absoluteDepth;
        public bool cullTransparentMesh;

        public void SetColor(Color color) { m_Color = color; }
        public Color GetColor() { return m_Color; }
        public float GetAlpha() { return m_Color.a; }
        public void SetAlpha(float alpha) { m_Color.a = alpha; }
        /// <summary>
        /// These calls store nothing here, so clears, materials, textures and clip rectangles have
        /// no effect. In Unity they change what the renderer draws.
        /// </summary>
        public void Clear() { }
        public void SetMaterial(Material material, Texture texture) { }
        public void SetTexture(Texture texture) { }
        public void EnableRectClipping(Rect rect) { }
        public void DisableRectClipping() { }
    }

    /// <summary>
    /// Screen, world and rectangle conversions. A null camera means screen space overlay: screen and world x, y agree.
    /// </summary>
    public static partial class RectTransformUtility
    {
        public static Ray ScreenPointToRay(Camera cam, Vector2 screenPos)
        {
            if (cam != null)
                return cam.ScreenPointToRay(screenPos);
            Vector3 pos = screenPos;
            pos.z -= 100f;
            return new Ray(pos, Vector3.forward);
        }

        public static Vector2 WorldToScreenPoint(Camera cam, Vector3 worldPoint)
        {
            if (cam == null)
                return new Vector2(worldPoint.x, worldPoint.y);
            Vector3 p = cam.WorldToScreenPoint(worldPoint);
            return new Vector2(p.x, p.y);
        }

        public static bool ScreenPointToWorldPointInRectangle(RectTransform rect, Vector2 screenPoint, Camera cam, out Vector3 worldPoint)
        {
            worldPoint = Vector2.zero;
            Ray ray = ScreenPointToRay(cam, screenPoint);
            // Intersects the ray with the plane of the rectangle.
            Vector3 normal = rect.rotation * Vector3.back;
            float denom = Vector3.Dot(ray.direction, normal);
            if (Mathf.Approximately(denom, 0f))
                return false;
            float enter = Vector3.Dot(rect.position - ray.origin, normal) / denom;
            if (enter < 0f)
                return false;
            worldPoint = ray.origin + ray.direction * enter;
            return true;
        }

        public static bool ScreenPointToLocalPointInRectangle(RectTransform rect, Vector2 screenPoint, Camera cam, out Vector2 localPoint)
        {
            localPoint = Vector2.zero;
            Vector3 worldPoint;
            if (ScreenPointToWorldPointInRectangle(rect, screenPoint, cam, out worldPoint))
            {
                Vector3 p = rect.InverseTransformPoint(worldPoint);
                localPoint = new Vector2(p.x, p.y);
                return true;
            }
            return false;
        }

        public static bool RectangleContainsScreenPoint(RectTransform rect, Vector2 screenPoint)
        {
            return RectangleContainsScreenPoint(rect, screenPoint, null);
        }

        public static bool RectangleContainsScreenPoint(RectTransform rect, Vector2 screenPoint, Camera cam)
        {
            Vector2 local;
            if (!ScreenPointToLocalPointInRectangle(rect, screenPoint, cam, out local))
                return false;
            Rect r = rect.rect;
            return local.x >= r.xMin && local.x < r.xMax && local.y >= r.yMin && local.y < r.yMax;
        }

        public static Rect PixelAdjustRect(RectTransform rectTransform, Canvas canvas)
        {
            // The rectangle comes back unchanged. Unity snaps it to whole screen pixels when the
            // canvas renders pixel perfect.
            return rectTransform.rect;
        }

        public static Vector2 PixelAdjustPoint(Vector2 point, Transform elementTransform, Canvas canvas)
        {
            // The point comes back unchanged. Unity rounds it to the pixel grid for a
            // pixel-perfect canvas.
            return point;
        }
    }
}

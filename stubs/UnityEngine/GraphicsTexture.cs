// Stand-in for Unity's textures, render textures and sprites: sizes, formats and CPU pixels are kept; the GPU side is absent.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public enum TextureFormat
    {
        Alpha8 = 1, ARGB4444 = 2, RGB24 = 3, RGBA32 = 4, ARGB32 = 5, RGB565 = 7, R16 = 9, DXT1 = 10, DXT5 = 12,
        RGBA4444 = 13, BGRA32 = 14, RHalf = 15, RGHalf = 16, RGBAHalf = 17, RFloat = 18, RGFloat = 19, RGBAFloat = 20,
        ETC_RGB4 = 34, ETC2_RGB = 45, ETC2_RGBA8 = 47, ASTC_4x4 = 48, ASTC_6x6 = 50, ASTC_8x8 = 51
    }

    public enum RenderTextureFormat
    {
        ARGB32 = 0, Depth = 1, ARGBHalf = 2, Shadowmap = 3, RGB565 = 4, ARGB4444 = 5, ARGB1555 = 6, Default = 7,
        ARGB2101010 = 8, DefaultHDR = 9, ARGBFloat = 11, RGFloat = 12, RGHalf = 13, RFloat = 14, RHalf = 15, R8 = 16,
        R16 = 28
    }

    public enum RenderTextureReadWrite { Default = 0, Linear = 1, sRGB = 2 }

    public enum FilterMode { Point = 0, Bilinear = 1, Trilinear = 2 }

    public enum TextureWrapMode { Repeat = 0, Clamp = 1, Mirror = 2, MirrorOnce = 3 }

    public partial class Texture : Object
    {
        protected int m_Width;
        protected int m_Height;

        public int width { get { return m_Width; } }
        public int height { get { return m_Height; } }
        public FilterMode filterMode = FilterMode.Bilinear;
        public TextureWrapMode wrapMode = TextureWrapMode.Repeat;
        public int mipmapCount { get; protected set; } = 1;
    }

    public partial class Texture2D : Texture
    {
        Color[] m_Pixels;

        public TextureFormat format { get; private set; }

        // Blank 1x1 textures stand for loaded assets.
        Texture2D() : this(1, 1, TextureFormat.RGBA32, false) { }

        public Texture2D(int width, int height, TextureFormat textureFormat, bool mipChain)
        {
            m_Width = width;
            m_Height = height;
            format = textureFormat;
            mipmapCount = mipChain ? MipCount(width, height) : 1;
            m_Pixels = new Color[width * height];
        }

        internal override void AfterCloned(Object original) { m_Pixels = (Color[])m_Pixels.Clone(); }

        internal static int MipCount(int width, int height)
        {
            int n = 1;
            for (int s = Math.Max(width, height); s > 1; s >>= 1) n++;
            return n;
        }

        public void SetPixels(Color[] colors)
        {
            if (colors.Length < m_Pixels.Length)
                throw new ArgumentException("Array size must be at least width*height");
            Array.Copy(colors, m_Pixels, m_Pixels.Length);
        }

        /// <summary>
        /// Apply does nothing here, in every overload; in Unity it uploads the CPU pixels to the
        /// GPU, so this stub has no GPU copy that could go stale.
        /// </summary>
        public void Apply() { }
        public void Apply(bool updateMipmaps) { }
        public void Apply(bool updateMipmaps, bool makeNoLongerReadable) { }

        // Reads from RenderTexture.active; the stand-in's render textures hold their cleared colour only.
        public void ReadPixels(Rect source, int destX, int destY)
        {
            RenderTexture rt = RenderTexture.active;
            Color fill = rt != null ? rt.clearColor : Color.black;
            int w = (int)source.width, h = (int)source.height;
            for (int y = 0; y < h; y++)
                for (int x = 0; x < w; x++)
                {
                    int px = destX + x, py = destY + y;
                    if (px >= 0 && py >= 0 && px < m_Width && py < m_Height)
                        m_Pixels[py * m_Width + px] = fill;
                }
        }

        /// <summary>
        /// The recalculateMipMaps flag is ignored in this stub; in Unity it decides whether the
        /// next Apply rebuilds the mip levels.
        /// </summary>
        public void ReadPixels(Rect source, int destX, int destY, bool recalculateMipMaps) { ReadPixels(source, destX, destY); }

        public byte[] EncodeToJPG() { return EncodeToJPG(75); }
        public byte[] EncodeToJPG(int quality) { return JpegEncoder.Encode(m_Pixels, m_Width, m_Height, quality); }
    }

    public partial class Texture2DArray : Texture
    {
        public int depth { get; private set; }
        public TextureFormat format { get; private set; }

        Texture2DArray() : this(1, 1, 1, TextureFormat.RGBA32, false) { }

        public Texture2DArray(int width, int height, int depth, TextureFormat textureFormat, bool mipChain)
        {
            m_Width = width;
            m_Height = height;
            this.depth = depth;
            format = textureFormat;
            mipmapCount = mipChain ? Texture2D.MipCount(width, height) : 1;
        }

        /// <summary>
        /// Apply does nothing in this stub, which keeps no slice pixels at all; in Unity it uploads
        /// the array's pixels to the GPU.
        /// </summary>
        public void Apply() { }
        public void Apply(bool updateMipmaps) { }
    }

    public partial class Cubemap : Texture
    {
        Cubemap()
        {
            m_Width = 1;
            m_Height = 1;
        }
    }

    public partial class RenderTexture : Texture
    {
        static readonly List<RenderTexture> s_Pool = new List<RenderTexture>();

        public static RenderTexture active;

        public int depth;
        public RenderTextureFormat format;
        public RenderTextureReadWrite readWrite;
        internal Color clearColor = Color.black;
        bool m_Created;
        bool m_InPool;

        RenderTexture() : this(1, 1, 0, RenderTextureFormat.Default, RenderTextureReadWrite.Default) { }

        public RenderTexture(int width, int height, int depth, RenderTextureFormat format)
            : this(width, height, depth, format, RenderTextureReadWrite.Default) { }

        public RenderTexture(int width, int height, int depth, RenderTextureFormat format, RenderTextureReadWrite readWrite)
        {
            m_Width = width;
            m_Height = height;
            this.depth = depth;
            this.format = format;
            this.readWrite = readWrite;
        }

        /// <summary>
        /// Create always succeeds and allocates nothing in this stub; Release only clears the flag,
        /// whereas Unity creates and frees the GPU surface.
        /// </summary>
        public bool Create() { m_Created = true; return true; }
        public void Release() { m_Created = false; }
        /// <summary>
        /// Both DiscardContents overloads do nothing here; in Unity they let the GPU drop the
        /// texture's current contents.
        /// </summary>
        public void DiscardContents() { }
        public void DiscardContents(bool discardColor, bool discardDepth) { }
        public void MarkRestoreExpected() { }

        public void SetGlobalShaderProperty(string propertyName) { Shader.SetGlobalTexture(propertyName, this); }

        public static RenderTexture GetTemporary(int width, int height)
        {
            return GetTemporary(width, height, 0, RenderTextureFormat.Default, RenderTextureReadWrite.Default);
        }

        public static RenderTexture GetTemporary(int width, int height, int depthBuffer)
        {
            return GetTemporary(width, height, depthBuffer, RenderTextureFormat.Default, RenderTextureReadWrite.Default);
        }

        public static RenderTexture GetTemporary(int width, int height, int depthBuffer, RenderTextureFormat format)
        {
            return GetTemporary(width, height, depthBuffer, format, RenderTextureReadWrite.Default);
        }

        // Hands back a released texture of the same description when there is one.
        public static RenderTexture GetTemporary(int width, int height, int depthBuffer, RenderTextureFormat format, RenderTextureReadWrite readWrite)
        {
            for (int i = 0; i < s_Pool.Count; i++)
            {
                RenderTexture rt = s_Pool[i];
                if (rt.m_InPool && rt.m_Width == width && rt.m_Height == height && rt.depth == depthBuffer
                    && rt.format == format && rt.readWrite == readWrite)
                {
                    rt.m_InPool = false;
                    return rt;
                }
            }
            var tex = new RenderTexture(width, height, depthBuffer, format, readWrite);
            tex.Create();
            s_Pool.Add(tex);
            return tex;
        }

        public static void ReleaseTemporary(RenderTexture temp)
        {
            if (temp != null && s_Pool.Contains(temp))
                temp.m_InPool = true;
        }
    }

    public partial class Sprite : Object
    {
        public Texture2D texture { get; private set; }
        public Rect rect { get; private set; }
        public Vector2 pivot { get; private set; }
        public float pixelsPerUnit { get; private set; } = 100f;

        public Bounds bounds
        {
            get
            {
                var size = new Vector3(rect.width / pixelsPerUnit, rect.height / pixelsPerUnit, 0f);
                var center = new Vector3((rect.width * 0.5f - pivot.x) / pixelsPerUnit, (rect.height * 0.5f - pivot.y) / pixelsPerUnit, 0f);
                return new Bounds(center, size);
            }
        }

        // pivot is given in 0..1 of the rect, as in Unity, and kept in pixels.
        public static Sprite Create(Texture2D texture, Rect rect, Vector2 pivot, float pixelsPerUnit = 100f)
        {
            var sprite = new Sprite();
            sprite.texture = texture;
            sprite.rect = rect;
            sprite.pivot = new Vector2(pivot.x * rect.width, pivot.y * rect.height);
            sprite.pixelsPerUnit = pixelsPerUnit;
            sprite.name = texture != null ? texture.name : string.Empty;
            return sprite;
        }
    }

    // Texture support of the stand-in: every declared format can be created; there are array textures but no 3D render textures.
    public static partial class SystemInfo
    {
        public static bool supports2DArrayTextures { get { return true; } }
        public static bool supports3DRenderTextures { get { return false; } }

        public static bool SupportsTextureFormat(TextureFormat format) { return System.Enum.IsDefined(typeof(TextureFormat), format); }
        public static bool SupportsRenderTextureFormat(RenderTextureFormat format) { return System.Enum.IsDefined(typeof(RenderTextureFormat), format); }
    }
}

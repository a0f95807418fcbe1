// Stand-in for Unity's Graphics, GL and Gizmos: GPU calls do nothing; gizmos are kept in a list that can be inspected.
using System.Collections.Generic;
using UnityEngine.Rendering;

namespace UnityEngine
{
    public static partial class Graphics
    {
        /// <summary>
        /// Unity copies source into dest here, through mat's shader when one is given, and
        /// CopyTexture copies texels into dst; in this stub dest and dst keep their contents.
        /// </summary>
        public static void Blit(Texture source, RenderTexture dest) { }
        public static void Blit(Texture source, RenderTexture dest, Material mat) { }
        public static void Blit(Texture source, RenderTexture dest, Material mat, int pass) { }
        public static void CopyTexture(Texture src, Texture dst) { }
        public static void CopyTexture(Texture src, int srcElement, Texture dst, int dstElement) { }
        public static void ExecuteCommandBuffer(CommandBuffer buffer) { }
    }

    public static partial class GL
    {
        public const int LINES = 1;
        public const int QUADS = 7;

        public static bool invertCulling;

        public static void Clear(bool clearDepth, bool clearColor, Color backgroundColor) { }
        public static void PushMatrix() { }
        public static void PopMatrix() { }
        public static void LoadPixelMatrix() { }
        public static void Begin(int mode) { }
        public static void End() { }
        public static void Color(Color c) { }
        public static void Vertex3(float x, float y, float z) { }
    }

    public static partial class Gizmos
    {
        public partial struct Shape
        {
            public string kind;
            public Vector3 a;
            public Vector3 b;
            public Color color;
        }

        // What has been drawn, in order.
        public static readonly List<Shape> drawn = new List<Shape>();

        public static Color color = Color.white;

        public static void DrawLine(Vector3 from, Vector3 to)
        {
            drawn.Add(new Shape { kind = "Line", a = from, b = to, color = color });
        }

        public static void DrawCube(Vector3 center, Vector3 size)
        {
            drawn.Add(new Shape { kind = "Cube", a = center, b = size, color = color });
        }
    }
}

// Stand-in for Unity's Font and CharacterInfo: glyph metrics are a plain measure (half an em for narrow characters, a full em for wide ones).
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public enum FontStyle { Normal = 0, Bold = 1, Italic = 2, BoldAndItalic = 3 }

    public enum TextAnchor { UpperLeft = 0, UpperCenter = 1, UpperRight = 2, MiddleLeft = 3, MiddleCenter = 4, MiddleRight = 5, LowerLeft = 6, LowerCenter = 7, LowerRight = 8 }

    public enum HorizontalWrapMode { Wrap = 0, Overflow = 1 }

    public enum VerticalWrapMode { Truncate = 0, Overflow = 1 }

    public partial struct CharacterInfo
    {
        public int index;
        public int size;
        public FontStyle style;
        public int advance;
        public int glyphWidth;
        public int glyphHeight;
        public int bearing;
        public int minX;
        public int maxX;
        public int minY;
        public int maxY;
        public Vector2 uvBottomLeft;
        public Vector2 uvBottomRight;
        public Vector2 uvTopRight;
        public Vector2 uvTopLeft;
    }

    public partial class Font : Object
    {
        // Cells of the imagined glyph atlas: 32 by 32, handed out in order of request.
        private const int AtlasCells = 32;

        public static event Action<Font> textureRebuilt;

        private readonly Dictionary<long, int> m_Cells = new Dictionary<long, int>();
        private Material m_Material;

        public string[] fontNames;
        public bool dynamic;
        public int fontSize = 16;
        public int lineHeight = 19;
        public int ascent = 15;

        public Font() { }

        public Font(string name)
        {
            this.name = name;
            fontNames = new string[] { name };
            dynamic = true;
        }

        public Material material
        {
            get
            {
                if (m_Material == null)
                    m_Material = new Material(Shader.Find("UI/Default Font"));
                return m_Material;
            }
            set { m_Material = value; }
        }

        public static Font CreateDynamicFontFromOSFont(string fontname, int size)
        {
            return CreateDynamicFontFromOSFont(new string[] { fontname }, size);
        }

        public static Font CreateDynamicFontFromOSFont(string[] fontnames, int size)
        {
            Font font = new Font(fontnames.Length > 0 ? fontnames[0] : "Arial");
            font.fontNames = fontnames;
            font.fontSize = size;
            // Line height and ascent are fixed ratios of the size rather than metrics read from
            // the OS font as in Unity. For example, size 20 gives a line height of 23 and an
            // ascent of 18.
            font.lineHeight = Mathf.CeilToInt(size * 1.15f);
            font.ascent = Mathf.CeilToInt(size * 0.9f);
            return font;
        }

        public static string[] GetOSInstalledFontNames()
        {
            // This is a fixed one-name list. Unity lists the fonts installed on the operating
            // system.
            return new string[] { "Arial" };
        }

        public static int GetMaxVertsForString(string str)
        {
            return str.Length * 4 + 4;
        }

        public bool HasCharacter(char c)
        {
            return dynamic || c < 128;
        }

        private static bool IsWide(char ch)
        {
            return ch >= 0x1100 && !(ch >= 0xFF61 && ch <= 0xFFDC);
        }

        private static long CellKey(char ch, int size, FontStyle style)
        {
            return ((long)ch << 24) | ((long)(size & 0xFFFF) << 8) | (long)style;
        }

        /// <summary>
        /// Gives each new glyph a cell; a full atlas is cleared and textureRebuilt is raised.
        /// </summary>
        public void RequestCharactersInTexture(string characters, int size = 0, FontStyle style = FontStyle.Normal)
        {
            if (size <= 0)
                size = fontSize;
            bool rebuilt = false;
            foreach (char ch in characters)
            {
                long key = CellKey(ch, size, style);
                if (m_Cells.ContainsKey(key))
                    continue;
                if (m_Cells.Count >= AtlasCells * AtlasCells)
                {
                    m_Cells.Clear();
                    rebuilt = true;
                }
                m_Cells[key] = m_Cells.Count;
            }
            if (rebuilt && textureRebuilt != null)
                textureRebuilt(this);
        }

        public bool GetCharacterInfo(char ch, out CharacterInfo info)
        {
            return GetCharacterInfo(ch, out info, 0, FontStyle.Normal);
        }

        public bool GetCharacterInfo(char ch, out CharacterInfo info, int size)
        {
            return GetCharacterInfo(ch, out info, size, FontStyle.Normal);
        }

        /// <summary>
        /// A glyph not requested yet is requested here, as the glyphs a renderer drew would already be.
        /// </summary>
        public bool GetCharacterInfo(char ch, out CharacterInfo info, int size, FontStyle style)
        {
            if (size <= 0)
                size = fontSize;
            info = new CharacterInfo();
            int cell;
            if (!m_Cells.TryGetValue(CellKey(ch, size, style), out cell))
            {
                RequestCharactersInTexture(ch.ToString(), size, style);
                cell = m_Cells[CellKey(ch, size, style)];
            }
            int advance = IsWide(ch) ? size : Mathf.CeilToInt(size * 0.5f);
            if (style == FontStyle.Bold || style == FontStyle.BoldAndItalic)
                advance += Mathf.CeilToInt(size * 0.05f);
            info.index = ch;
            info.size = size;
            info.style = style;
            info.advance = advance;
            info.minX = 0;
            info.maxX = ch == ' ' ? 0 : advance;
            info.minY = -Mathf.CeilToInt(size * 0.2f);
            info.maxY = ch == ' ' ? info.minY : Mathf.CeilToInt(size * 0.8f);
            info.glyphWidth = info.maxX - info.minX;
            info.glyphHeight = info.maxY - info.minY;
            info.bearing = 0;
            float step = 1f / AtlasCells;
            float u = (cell % AtlasCells) * step;
            float v = (cell / AtlasCells) * step;
            info.uvBottomLeft = new Vector2(u, v);
            info.uvBottomRight = new Vector2(u + step, v);
            info.uvTopRight = new Vector2(u + step, v + step);
            info.uvTopLeft = new Vector2(u, v + step);
            // This is always true, because a missing glyph is requested first. Unity returns false
            // for a character not yet in the font texture.
            return true;
        }
    }
}

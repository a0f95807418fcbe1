using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The OS fonts TextBake bakes its glyphs from, one per name, rendered at defaultSize.
/// </summary>
public static class TextBakeMgr
{
    public const int defaultSize = 32;

    static Dictionary<string, Font> s_fonts = new Dictionary<string, Font>();

    public static Font GetFontFromOS(string fontName)
    {
        Font font;
        if (!s_fonts.TryGetValue(fontName, out font))
        {
            font = Font.CreateDynamicFontFromOSFont(fontName, defaultSize);
            s_fonts.Add(fontName, font);
        }
        return font;
    }
}

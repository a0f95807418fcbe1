using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The current language of the texts. UILanguageCtrl components register here and are refreshed
/// when the language changes. The first language follows the system language.
/// </summary>
public static class StringMapUtil
{
    public enum CurLanguage
    {
        ChineseS = 0,
        ChineseT = 1,
        English = 2,
    }

    public class LanguageInfo
    {
        public int code;
        public string name;

        public LanguageInfo(CurLanguage lang)
        {
            code = (int)lang;
            name = lang.ToString();
        }
    }

    public static List<LanguageInfo> VaildLanguageList = new List<LanguageInfo>
    {
        new LanguageInfo(CurLanguage.ChineseS),
        new LanguageInfo(CurLanguage.ChineseT),
        new LanguageInfo(CurLanguage.English),
    };

    static int s_curLanguageType = -1;
    // No language font ships with the game's files here, so texts keep the font they have.
    static Font s_font = null;
    static List<UILanguageCtrl> s_ctrls = new List<UILanguageCtrl>();

    public static int CurLanguageType
    {
        get
        {
            if (s_curLanguageType < 0)
            {
                s_curLanguageType = (int)SystemLanguageType();
            }
            return s_curLanguageType;
        }
        set
        {
            s_curLanguageType = value;
            s_ctrls.RemoveAll(ctrl => ctrl == null);
            foreach (UILanguageCtrl ctrl in s_ctrls)
            {
                ctrl.RefleshTextNextFrame();
            }
        }
    }

    static CurLanguage SystemLanguageType()
    {
        switch (Application.systemLanguage)
        {
            case SystemLanguage.Chinese:
            case SystemLanguage.ChineseSimplified:
                return CurLanguage.ChineseS;
            case SystemLanguage.ChineseTraditional:
                return CurLanguage.ChineseT;
            default:
                return CurLanguage.English;
        }
    }

    public static Font GetFont()
    {
        return s_font;
    }

    public static void AddUILanguageCtrl(UILanguageCtrl ctrl)
    {
        s_ctrls.Add(ctrl);
    }

    public static void OnGameRestart()
    {
        s_ctrls.Clear();
        s_curLanguageType = -1;
    }
}

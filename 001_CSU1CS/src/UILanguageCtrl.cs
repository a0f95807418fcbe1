/*
 * Localises a Text label. Awake sets the text to the entry for LanguageUniqueId and applies the
 * current font, an English-only size and best-fit settings. Start then registers the label with
 * StringMapUtil, and RefleshTextNextFrame defers a refresh to the next LateUpdate.
 */
using UnityEngine;
using UnityEngine.UI;

public class UILanguageCtrl : MonoBehaviour {

    public bool autoFit = false;
    public int EnglishSize;
    public int LanguageUniqueId = 0;
    public int index = 1;

    bool refleshNextFrame = false;
	void Start () {
        StringMapUtil.AddUILanguageCtrl(this);
    }

    void Awake()
    {
        RefleshText();
    }

    void LateUpdate()
    {
        if (refleshNextFrame)
        {
            RefleshText();
            refleshNextFrame = false;
        }
    }

    public void RefleshTextNextFrame()
    {
        refleshNextFrame = true;
    }

    public void RefleshText() {
        // Until language data is ready nothing changes; Awake runs before Start, so an early label
        // keeps its text until a later refresh.
        if (!CSCGameDB.GetInstance().IsLanguageDataInitFinish())
            return;

        Text labelText = transform.GetComponent<Text>();
        if(labelText)
        {
            CSCUIPrefabWordDesc desc = CSCGameDB.GetInstance().GetUIPrefabWordDesc(LanguageUniqueId);
            // With no entry for the id, the existing text is kept.
            if (desc != null) 
                labelText.text = desc.content;

            // 设置文本对应字体
            if(StringMapUtil.GetFont() != null)
            {
                labelText.font = StringMapUtil.GetFont();
                labelText.FontTextureChanged();
            }

            if(EnglishSize > 0)
            {
                if(StringMapUtil.CurLanguageType == (int)StringMapUtil.CurLanguage.English)
                {
                    labelText.fontSize = EnglishSize;
                }
            }
            // Best fit is left alone for ChineseT; elsewhere, setting the max size to the current
            // font size means best fit can only shrink the text.
            if (StringMapUtil.CurLanguageType != (int)StringMapUtil.CurLanguage.ChineseT)
            {
                labelText.resizeTextForBestFit = autoFit;
                if (autoFit) labelText.horizontalOverflow = HorizontalWrapMode.Wrap;
                labelText.resizeTextMaxSize = labelText.fontSize;
            }
        }
	}
}

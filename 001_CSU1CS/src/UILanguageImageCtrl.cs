/*
 * On enable, swaps an Image's sprite for a language variant from imageList and resizes the image
 * to that sprite's native size; SetImageList fills the list from paths once and reruns the lookup.
 */
using UnityEngine;
using UnityEngine.UI;

using System.Collections.Generic;

public class UILanguageImageCtrl : WELLANOMonoBehaviour {

    private Image img = null;

    public List<Sprite> imageList;

    void OnEnable()
    {
        img = transform.GetComponent<Image>();

        if(img)
        {
            // The variant is the current sprite name plus "_" and the language number, so sprite
            // btn under language 2 is matched by btn_2.
            string specName = img.sprite.name + "_" + StringMapUtil.CurLanguageType;
            foreach (Sprite image in imageList)
            {
                if(image.name == specName)
                {
                    img.sprite = image;
                    img.SetNativeSize();
                    return;
                }
            }

            // When no exact variant exists, any language other than ChineseT and English falls
            // back to the English variant; if that is also missing, the sprite is kept.
            switch (StringMapUtil.CurLanguageType)
            {
                case (int)StringMapUtil.CurLanguage.ChineseT:
                case (int)StringMapUtil.CurLanguage.English:
                    break;
                default:
                    specName = img.sprite.name + "_" + (int)StringMapUtil.CurLanguage.English;
                    foreach (Sprite image in imageList)
                    {
                        if(image.name == specName)
                        {
                            img.sprite = image;
                            img.SetNativeSize();
                            return;
                        }
                    }
                    break;
            }
        }
    }

    public void SetImageList(string[] pathList)
    {
        // Loading runs only into an empty list; a later call is ignored.
        if (imageList.Count > 0) {
            return;
        }

        foreach (var path in pathList)
        {
            Sprite sprite = LuaUtil.LoadSprite(path, false);
            if (sprite != null)
            {
                imageList.Add(sprite);
            }
        }

        OnEnable();

        return;
    }
}

/*
 * Greys out or recolours a fixed list of UI nodes held in childs. For each non-null node, an Image
 * takes precedence over a Text. In SetNodeColor, an Image gets a grey material loaded through
 * LuaUtil.CreateResource or has its material cleared, while a Text becomes gray or white.
 * SetNodeNewColor gives the chosen colour to whichever of the two it finds; nodes with neither are
 * skipped.
 */
using UnityEngine;
using UnityEngine.UI;

public class BGCUSetNodeColor : WELLANOMonoBehaviour
{

    public void SetNodeColor(bool isGray)
    {
        for (int i = 0; i < childs.Length; i++)
        {
            Transform myNode = childs[i];
            if (myNode == null)
            {
                continue;
            }
            Image img = myNode.GetComponent<Image>();
            if (img == null)
            {
                Text txt = myNode.GetComponent<Text>();
                if (txt == null)
                {
                    continue;
                }
                if (isGray)
                {
                    txt.color = Color.gray;
                }
                else {
                    txt.color = Color.white;
                }
            }
            else {
                if (isGray)
                {
                    // The material is requested again for each grey Image on every call.
                    img.material = (Material)LuaUtil.CreateResource("Material/ui_gray.mat", false);
                }
                else {
                    // A null material returns the Image to its default material.
                    img.material = null;
                }
            }
        }
    }

    public void SetNodeNewColor(Color newColor)
    {
        for (int i = 0; i < childs.Length; i++)
        {
            Transform myNode = childs[i];
            if (myNode == null)
            {
                continue;
            }
            Image img = myNode.GetComponent<Image>();
            if (img == null)
            {
                Text txt = myNode.GetComponent<Text>();
                if (txt == null)
                {
                    continue;
                }
                txt.color = newColor;
            }
            else
            {
                img.color = newColor;
            }
        }
    }

    public Transform[] childs;
}

/*
 * Extends the UI Mask so each MaskableGraphic beneath it uses a soft-mask material. It pushes the
 * mask rectangle and softness into that material whenever the component is enabled or its rect
 * changes, in edit mode too.
 */
using UnityEngine.Events;
using UnityEngine.EventSystems;
using UnityEngine.UI;

using UnityEngine;

[ExecuteInEditMode]
public class  UISoftMask : Mask
{
    //质感
    public float softness = .1f;

    //遮罩区域
    public Rect maskRect;
    //使用的软遮罩材质
    public Material softMaskMat;

    protected override void OnEnable()
    {
        base.OnEnable();
        ChangeMaskArea();
    }

    protected override void OnDisable()
    {
        base.OnDisable();
    }

    protected override void OnRectTransformDimensionsChange()
    {
        base.OnRectTransformDimensionsChange();
        ChangeMaskArea();
    }

    private void ChangeMaskArea()
    {
        if(softMaskMat == null)
        {
            return;
        }

        MaskableGraphic[] maskGraphics = this.gameObject.GetComponentsInChildren<MaskableGraphic>();
        for (int i = 0; i < maskGraphics.Length; i++)
        {
            // Graphics already on the soft-mask shader keep their material; the rest are given
            // softMaskMat, so they share that one material and its values.
            if(maskGraphics[i].material.shader.name != "U1/UI/SoftMask")
            {
                //打开剪切模式
                maskGraphics[i].material = softMaskMat;
            }

            if (maskGraphics[i].material != null)
            {//设置softmask软遮罩参数
                // The rect is packed as x, y, width, height; changes to maskRect or softness apply
                // only on the next enable or resize.
                Vector4 maskArea = new Vector4(maskRect.x, maskRect.y, maskRect.width, maskRect.height);
                maskGraphics[i].material.SetVector("_MaskArea", maskArea);
                maskGraphics[i].material.SetFloat("_MaskSoftness", softness);
            }
        }
    }

    private class MaterilCache
    {
        public Material newMat;
        public Material baseMat;
        public Component graphic;
    }
}

using UnityEngine;

/// <summary>
/// Fades a unit in (AR mode): from EnableMaterial the body is drawn transparent and its alpha
/// goes from 0 to the target alpha over fadeTime, then transparency is turned off again.
/// </summary>
public class FadeInComponent : MonoBehaviour
{
    public float fadeTime = 1f;

    BGCUCompCache compCache;
    float elapsed = 0f;
    bool fading = false;
    float targetAlpha = 1f;
    float targetRimLightInten = 0f;

    BGCUDataController DataCtrl
    {
        get
        {
            if (compCache == null)
            {
                compCache = GetComponent<BGCUCompCache>();
            }
            return compCache == null ? null : compCache.CDataController;
        }
    }

    public void EnableMaterial()
    {
        BGCUDataController dataCtrl = DataCtrl;
        if (dataCtrl == null)
        {
            return;
        }
        elapsed = 0f;
        fading = true;
        dataCtrl.EnableTransparent();
        dataCtrl.SetMaterialAlpha(0f);
    }

    /// <summary>
    /// The renderer's material was replaced: the fade goes on with the new one.
    /// </summary>
    public void RefreshMat()
    {
        if (fading)
        {
            DataCtrl.EnableTransparent();
            Apply();
        }
    }

    /// <summary>
    /// Alpha and rim light the invisibility display wants; the fade ends at them.
    /// </summary>
    public void RefreshProperty(float alpha, float rimLightInten)
    {
        targetAlpha = alpha;
        targetRimLightInten = rimLightInten;
        if (fading)
        {
            Apply();
        }
    }

    void Apply()
    {
        BGCUDataController dataCtrl = DataCtrl;
        float t = fadeTime > 0f ? Mathf.Clamp01(elapsed / fadeTime) : 1f;
        dataCtrl.SetMaterialAlpha(t * targetAlpha);
        dataCtrl.SetMaterialFloat(ShaderConst._RimLightInten, t * targetRimLightInten);
    }

    void Update()
    {
        if (!fading || DataCtrl == null)
        {
            return;
        }
        elapsed += Time.deltaTime;
        Apply();
        if (elapsed >= fadeTime)
        {
            fading = false;
            DataCtrl.DisableTransparent();
        }
    }
}

/*
 * Edits the material in place; SetupMaterialWithBlendMode sets every property the two modes differ
 * in, so either mode can follow the other.
 */
using UnityEngine;

/// <summary>
/// Switches a Standard-shader material between opaque and alpha-blended, as the shader's editor
/// does, and sets its alpha.
/// </summary>
public static class StandardShaderController
{
    public static void SetAlpha(Material mat, float alpha)
    {
        // Color is a struct, so the changed copy has to be written back with SetColor.
        Color color = mat.GetColor("_Color");
        color.a = alpha;
        mat.SetColor("_Color", color);
    }

    public static void SetupMaterialWithBlendMode(Material mat, BlendMode blendMode)
    {
        switch (blendMode)
        {
            // One/Zero blending replaces what is behind, and renderQueue -1 returns the material
            // to its shader's own queue.
            case BlendMode.Opaque:
                mat.SetOverrideTag("RenderType", string.Empty);
                mat.SetInt("_SrcBlend", (int)UnityEngine.Rendering.BlendMode.One);
                mat.SetInt("_DstBlend", (int)UnityEngine.Rendering.BlendMode.Zero);
                mat.SetInt("_ZWrite", 1);
                mat.DisableKeyword("_ALPHABLEND_ON");
                mat.renderQueue = -1;
                break;
            // Blends as src·a + dst·(1−a): alpha 0.25 keeps 75% of the background; depth writes
            // off, Transparent queue.
            case BlendMode.Transparent:
                mat.SetOverrideTag("RenderType", "Transparent");
                mat.SetInt("_SrcBlend", (int)UnityEngine.Rendering.BlendMode.SrcAlpha);
                mat.SetInt("_DstBlend", (int)UnityEngine.Rendering.BlendMode.OneMinusSrcAlpha);
                mat.SetInt("_ZWrite", 0);
                mat.EnableKeyword("_ALPHABLEND_ON");
                mat.renderQueue = (int)UnityEngine.Rendering.RenderQueue.Transparent;
                break;
        }
    }
}

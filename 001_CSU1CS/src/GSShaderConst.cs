using UnityEngine;

/// <summary>
/// Shader property ids of the GPU skinning material.
/// </summary>
public class GSShaderConst
{
    public static readonly int shaderPropID_MatricesTex = Shader.PropertyToID("_MatricesTex");
    public static readonly int shaderPropID_GPUSkin_Tigger = Shader.PropertyToID("_GPUSkin_Tigger");
}

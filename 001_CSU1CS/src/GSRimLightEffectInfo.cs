using UnityEngine;

/// <summary>
/// Rim-light hit data asset: fresnel and inside colour over time and the fresnel range curve,
/// whose last key gives the effect's length.
/// </summary>
public class GSRimLightEffectInfo : ScriptableObject
{
    public Gradient fresnelColors;
    public Gradient insideColors;
    public AnimationCurve fresnelRangeCurve;

    public GSRimLightEffectInfo()
    {
    }

    public GSRimLightEffectInfo(Gradient _fresnelColors, Gradient _insideColors, AnimationCurve _fresnelRangeCurve)
    {
        fresnelColors = _fresnelColors;
        insideColors = _insideColors;
        fresnelRangeCurve = _fresnelRangeCurve;
    }
}

/// <summary>
/// Body effect types of BGCUEffectController.OnBodyEffectStart/Stop (the buff display types
/// after the two material effects CMaterialEffectType).
/// </summary>
public class BGUnitBodyEffectController
{
    public const int ChangeTex = 2;
    public const int ChangeMaterial = 3;
    public const int Flicker = 4;
    public const int Shine = 5;
    public const int Animation = 6;
    public const int MaterialProperty = 7;
}

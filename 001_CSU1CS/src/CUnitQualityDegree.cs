/// <summary>
/// Effect quality of a unit (1 best to 4 UltraLow).
/// </summary>
public enum CUnitQualityDegree
{
    Middle = 1,
    UltraLow = 4,
}

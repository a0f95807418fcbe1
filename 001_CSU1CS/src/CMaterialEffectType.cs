/// <summary>
/// Material body effects: dissolve and thinning (burn down).
/// </summary>
public enum CMaterialEffectType
{
    EMET_DISSOLVE = 0,
    EMET_THINNING = 1,
}

/// <summary>
/// View constants.
/// </summary>
public class BGConst
{
    /// <summary>
    /// Marks a time that is not set.
    /// </summary>
    public const float InvalidTime = -100f;
}

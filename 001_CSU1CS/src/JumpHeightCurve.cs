/// <summary>
/// Where the jump height curve asset (JumpHeightCurveObj) is exported.
/// </summary>
public static class JumpHeightCurve
{
    public const string exportPath = "Config/JumpHeightCurve";
}

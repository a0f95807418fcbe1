/// <summary>
/// inv_disp_type of a unit row: how an invisible unit is drawn.
/// </summary>
public enum BGCUInvisibleDisplayType
{
    FadeOriginal = 0,
    FadeWithMask = 1,
    QpaqueRiginal = 2,
}

/// <summary>
/// Bits of a packed effect anchor attribute (DeathDisplayUtil.PackEfxAnchorAttr).
/// </summary>
public enum U1AETABoolAttr
{
    FOLLOW = 1,
    ROTATION = 2,
    SCALE = 4,
}

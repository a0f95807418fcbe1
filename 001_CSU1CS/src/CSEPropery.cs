/// <summary>
/// Unit property ids (CSConst.CS_PRO_*) the movers read.
/// </summary>
public enum CSEPropery
{
    PROP_SPEED = 1,
    PROP_MOVE_DURATION = 7,
    PROP_AIR_DURATION = 24,
}

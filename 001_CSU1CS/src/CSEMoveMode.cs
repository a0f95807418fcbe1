/// <summary>
/// Move modes of a unit (CSConst.CS_PRO_MOVE_MODE), 0 being none.
/// </summary>
public enum CSEMoveMode
{
    CS_MM_NONE = 0,
    CS_MM_NORM,
    CS_MM_RECEDE,
    CS_MM_FOLLOW,
    CS_MM_ADVANCE,
    CS_MM_AUTO,
    CS_MM_SKILL_MOVE,
    CS_MM_MOVETARGET,
    CS_MM_TELEPORT,
    CS_MM_STABBED,
    CS_MM_ROLL_BACK,
    CS_MM_GGG,
    CS_MM_GGG_DELAY,
}

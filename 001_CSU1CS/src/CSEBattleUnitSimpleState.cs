/// <summary>
/// Unit simple states that hold the unit in a pose.
/// </summary>
public enum CSEBattleUnitSimpleState
{
    CS_BUSS_DRAW_BOW_IDLE = 30,
    CS_BUSS_SIT_DOWN = 31,
}

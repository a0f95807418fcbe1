/// <summary>
/// Unit states (CSConst.CSBUS_*).
/// </summary>
public enum CSEBattleUnitState
{
    CS_BUS_NOW_ATTACK = 2,
}

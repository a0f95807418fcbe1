/// <summary>
/// Unit state ids tested with BattleLogicUtil.UnitHasState (CSConst.CSBUS_*).
/// </summary>
public class StateDefine
{
    public const int Death = 1;
}

/// <summary>
/// Bool property ids read through BattleLogicUtil.GetUnitBool.
/// </summary>
public class UnitBoolType
{
    public const int UBT_ISINVISIBLE = 9;
}

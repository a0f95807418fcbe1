/// <summary>
/// Indices of a unit's attribute container (BattleLogicUtil.GetUnitInt); the same index as
/// CSBattleUnit.AttrType.HealthMax.
/// </summary>
public static class UnitIntAttribute
{
    public const int UIA_HP_MAX = 4;
}

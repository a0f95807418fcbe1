/// <summary>
/// Slots of a unit's Lua-shared attribute table (BattleLogicUtil.GetUnitAttr).
/// </summary>
public static class UnitAttribute
{
    public const int UA_HP = 1;
}

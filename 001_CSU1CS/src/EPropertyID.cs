/// <summary>
/// Attribute ids read through BattleLogicUtil.GetUnitAttr.
/// </summary>
public enum EPropertyID
{
    EPRO_TEAM_IDX = 52,
}

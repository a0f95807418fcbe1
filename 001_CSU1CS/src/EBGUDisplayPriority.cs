/// <summary>
/// display_priority of a unit; at or below ChampionDirect the unit is shown in full.
/// </summary>
public enum EBGUDisplayPriority
{
    EBG_UnitOptPrior_ChampionDirect = 1,
}

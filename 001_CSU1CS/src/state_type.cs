namespace U1GGG
{
    /// <summary>
    /// Simple-state ids of a unit as BattleLogicUtil.UnitHasSimpleState takes them (the same
    /// numbers the twin bullet lines write as literals).
    /// </summary>
    public enum state_type
    {
        state_hide = 4,
        state_death = 23,
    }
}

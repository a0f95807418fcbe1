/// <summary>
/// What a BGCUCompCache was built for.
/// </summary>
public enum U1UnitCompType
{
    BattleUnit = 0,
    Bullet = 1,
}

/// <summary>
/// Unit property ids read through BattleLogicUtil.GetUnitInt.
/// </summary>
public class UnitProperty
{
    public const int MoveSpeed = HeroAttrEnum.HEA_MSPD;
}

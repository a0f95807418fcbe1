/// <summary>
/// Hero attribute ids read through BattleLogicUtil / BGCUDataController.BUGetAttr.
/// </summary>
public class HeroAttrEnum
{
    public const int HEA_MSPD = 36;
    public const int HEA_ACT_FROZEN = 39;
}

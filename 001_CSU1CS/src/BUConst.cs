/// <summary>
/// Bool property ids of a battle unit read through BGCUDataController.BUGetBool.
/// </summary>
public class BUConst
{
    public const int BUB_CLOAK_EFFECT = 10;
}

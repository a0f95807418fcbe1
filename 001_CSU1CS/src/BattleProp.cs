/// <summary>
/// Unit attribute ids read through BGCUDataController.BUGetAttr.
/// </summary>
public class BattleProp
{
    public const int ATTACK_SPEED = 38;
}

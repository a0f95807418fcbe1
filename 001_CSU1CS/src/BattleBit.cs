/// <summary>
/// Unit state bits tested with BGCUDataController.BUHasState.
/// </summary>
public class BattleBit
{
    public const int Invisible = 9;
}

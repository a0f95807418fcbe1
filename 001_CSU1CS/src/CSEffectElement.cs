/// <summary>
/// Unit state ids of skill effect elements, tested with BGCUDataController.BUHasState.
/// </summary>
public class CSEffectElement
{
    public const int FROZEN = 6;
}

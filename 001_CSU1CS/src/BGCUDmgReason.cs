/// <summary>
/// Damage reasons of a death that have their own display when the unit has no row for them.
/// </summary>
public class BGCUDmgReason
{
    public const int R_DISAPPEAR = 4;
    public const int R_DEVOUR = 5;
}

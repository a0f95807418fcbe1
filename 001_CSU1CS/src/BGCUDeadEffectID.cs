/// <summary>
/// Last two digits of a dead effect id that name the kind of effect.
/// </summary>
public class BGCUDeadEffectID
{
    public const int DISAPPEAR = BGCUDmgReason.R_DISAPPEAR;
}

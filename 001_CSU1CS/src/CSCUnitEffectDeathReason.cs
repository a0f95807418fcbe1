/// <summary>
/// Death reasons of unit_effect.csv rows; BEAT is the key the generic row (id 1) is kept under.
/// </summary>
public class CSCUnitEffectDeathReason
{
    public const int UNIT_EFFECT_REASONS_BEAT = 10;
}

/// <summary>
/// Kinds of effect a BaseEffectController plays.
/// </summary>
public enum U1EffectType
{
    EAT_START = 0,
}

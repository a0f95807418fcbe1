/// <summary>
/// The life states of a line (lightning) effect.
/// </summary>
public enum LineEffectState
{
    InActive,
    WillActive,
    Activing,
    Actived,
    WillDie,
    Dying,
    Dead,
}

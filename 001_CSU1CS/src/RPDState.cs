/// <summary>
/// The life states of a redirected particle effect.
/// </summary>
public enum RPDState
{
    InActive,
    Active,
    WillDie,
    WillDisappear,
    Dying,
    Disappearing,
    Dead,
    Disappeared,
}

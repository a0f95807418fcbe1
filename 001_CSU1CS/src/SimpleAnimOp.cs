/// <summary>
/// Operations of a simple state on the legacy animation (the values of StateMethod).
/// </summary>
public enum SimpleAnimOp
{
    ENTER = StateMethod.STATE_OP_PAUSE,
    EXIT = StateMethod.STATE_OP_RESUME,
}

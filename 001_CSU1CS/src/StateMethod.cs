/// <summary>
/// Operations of a simple state sent to the animator (pause or resume the animation).
/// </summary>
public class StateMethod
{
    public const int STATE_OP_PAUSE = 1;
    public const int STATE_OP_RESUME = 3;
}

/// <summary>
/// An event driven by OnUpdate(dt) until it reports itself finished; the base of the timed skill
/// and death-display sequences.
/// </summary>
public class AsyncEventBase
{
    protected bool isFinished = false;

    /// <summary>
    /// Starts (or restarts) the event; it then runs on the next OnUpdate.
    /// </summary>
    public virtual void Begin()
    {
        isFinished = false;
    }

    public virtual void OnUpdate(float deltaTime)
    {
    }

    public bool IsFinished()
    {
        return isFinished;
    }

    public virtual void Destroy()
    {
        isFinished = true;
    }
}

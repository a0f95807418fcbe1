/// <summary>
/// A task for a U1TaskGraphMgr worker thread.
/// </summary>
public abstract class IGraphTask
{
    public abstract void DoTask();
}

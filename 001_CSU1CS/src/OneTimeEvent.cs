/// <summary>
/// Runs func once on its first update, then is finished; a null func just finishes.
/// </summary>
public class OneTimeEvent : AsyncEventBase
{
    public System.Action func;

    public OneTimeEvent()
    {
    }

    public OneTimeEvent(System.Action _func)
    {
        func = _func;
    }

    public override void OnUpdate(float deltaTime)
    {
        if (isFinished)
            return;
        isFinished = true;
        if (func != null)
            func();
    }

    public override void Destroy()
    {
        base.Destroy();
        func = null;
    }
}

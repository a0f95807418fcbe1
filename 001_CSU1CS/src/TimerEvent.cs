/// <summary>
/// Finishes once the given time has passed since its first update.
/// </summary>
public class TimerEvent : AsyncEventBase
{
    float duration;
    float elapsed = 0f;

    public TimerEvent(float _duration)
    {
        duration = _duration;
    }

    public override void Begin()
    {
        base.Begin();
        elapsed = 0f;
    }

    public override void OnUpdate(float deltaTime)
    {
        if (isFinished)
            return;
        elapsed += deltaTime;
        isFinished = elapsed >= duration;
    }
}

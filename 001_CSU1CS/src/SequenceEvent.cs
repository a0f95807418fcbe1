using System.Collections.Generic;

/// <summary>
/// Runs its events one after another: each update passes on to the current event and moves on,
/// in the same update, past every event that finishes. Finished when the last one is.
/// </summary>
public class SequenceEvent : AsyncEventBase
{
    List<AsyncEventBase> events = new List<AsyncEventBase>();
    int current = 0;

    public void AddEvent(AsyncEventBase evt)
    {
        events.Add(evt);
    }

    public override void Begin()
    {
        base.Begin();
        current = 0;
    }

    public override void OnUpdate(float deltaTime)
    {
        if (isFinished)
            return;
        while (current < events.Count)
        {
            AsyncEventBase evt = events[current];
            if (evt != null)
            {
                evt.OnUpdate(deltaTime);
                if (!evt.IsFinished())
                    return;
            }
            ++current;
            // The time of this frame was spent on the event that finished.
            deltaTime = 0f;
        }
        isFinished = true;
    }

    public override void Destroy()
    {
        base.Destroy();
        for (int i = 0; i < events.Count; ++i)
        {
            if (events[i] != null)
                events[i].Destroy();
        }
        events.Clear();
        current = 0;
    }
}

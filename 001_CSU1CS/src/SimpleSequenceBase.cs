/// <summary>
/// A sequence of timed steps: OnInit runs on the first update and sets the step delays
/// (seconds from Begin, or from the first update when Begin is not called); Steps(idx) runs when
/// step idx is due, and the sequence is finished after the last step or on TriggerEnd.
/// </summary>
public class SimpleSequenceBase : AsyncEventBase
{
    bool inited = false;
    float[] stepDelays = new float[0];
    int nextStep = 0;
    float elapsed = 0f;

    public virtual void OnInit() {}

    public virtual void Steps(int idx) {}

    protected void SetOneStepDelay(float delay)
    {
        stepDelays = new float[] { delay };
    }

    protected void SetTwoStepDelay(float delay1, float delay2)
    {
        stepDelays = new float[] { delay1, delay2 };
    }

    public override void Begin()
    {
        base.Begin();
        nextStep = 0;
        elapsed = 0f;
    }

    protected void TriggerEnd()
    {
        isFinished = true;
    }

    public override void OnUpdate(float deltaTime)
    {
        if (!inited)
        {
            inited = true;
            OnInit();
        }
        else
        {
            elapsed += deltaTime;
        }
        while (!isFinished && nextStep < stepDelays.Length && elapsed >= stepDelays[nextStep])
        {
            Steps(nextStep++);
        }
        if (nextStep >= stepDelays.Length)
        {
            isFinished = true;
        }
    }
}

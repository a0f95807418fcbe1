/*
 * Groups four callback slots for animation events, an update callback that takes elapsed time and
 * three with no parameters, and each stays null until something assigns it.
 */
using UnityEngine;

public class BGCUBaseEvent
{
    public delegate void StartFinishEventDelegate();
    public delegate void UpdateEventDelegate(float deletaTime);
    public delegate void TriggerEventDelegate();
    public delegate void FinishEventDelegate();

    public UpdateEventDelegate OnUpdateEventDel = null;
    public TriggerEventDelegate OnTriggerEventDel = null;
    public StartFinishEventDelegate OnStartFinishEventDel = null;
    public FinishEventDelegate OnFinishEventDel = null;
}

/*
 * Passes each float animation event to an onTrigger delegate if one is set.
 */
using UnityEngine;

public class LuaAnimationEventHandler : MonoBehaviour
{
    public AnEventDelegate onTrigger;

    public void OnTrigger(float param)
    {
        if (onTrigger != null) onTrigger(param);
    }
}

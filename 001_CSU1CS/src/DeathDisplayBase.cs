/*
 * Base for death displays. BGCUDeathDisplay fills config, calls Init and then ticks OnUpdate,
 * which forwards to efxEvent when one is set.
 */
using UnityEngine;

public class DeathDisplayBase
{
    public AsyncEventBase efxEvent;

    public class Config
    {
	    public GameObject u3dObj;
        public int unitEffectQualityLevel;
        public CSCUnitEffectCDesc desc;
	    public int displayPriority;
	    public float moveDuration;
	    public int killerU3dObjID;
	    public int killerNetID;
    }
    public Config config = new Config();

    public void OnUpdate(float dt)
    {
        if (efxEvent != null)
            efxEvent.OnUpdate(dt);
    }

	public void PlayAnim(int u3dObjID, string anim_name, float duration)
	{
		BGCUCompCache compCache = BGObjectInstanceIDManager.GetInstance().GetCompCacheBy(u3dObjID);
		// With no comp cache for the unit, nothing is bound or queued.
		if (compCache == null)
			return;

		if (compCache.CAnimStateCtrl != null)
		{
			compCache.CAnimStateCtrl.BindStateAnim((int)(BGCAnimState.CAS_STILL), anim_name, (int)(BGCLayerMask.ALM_COMMON_TRIG));
		}
		else if (compCache.CAnimatorController != null)
		{
			compCache.CAnimatorController.OnAnimatorCommonTrigger(anim_name);
		}
		// Requires efxEvent to be a SequenceEvent. After the animation is bound, a timer of
		// duration and then a renderer hide are appended.
		SequenceEvent evt = (SequenceEvent)efxEvent;
		evt.AddEvent(new TimerEvent(duration));
		evt.AddEvent(new DeactivateUnitEvent(config.u3dObj));
	}

    public const float PRECISION = 1e-6f;

    public virtual void Init() {}
}

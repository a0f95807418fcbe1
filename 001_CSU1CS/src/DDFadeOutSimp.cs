/*
 * Plays a unit's death without blocking. OnInit starts the desc's effects and animation at once,
 * then asks the base sequence for one step after uefx_delay. Steps then either hides the unit or
 * dissolves it over uefx_duration. A null desc falls back to a shared default with a 2 s delay, a
 * 1 s fade, and no effects or animation.
 */
using UnityEngine;
using System;

using Float = System.Single;

/// <summary>
/// 无阻塞效果的死亡
/// </summary>
class DDFadeOutSimp : SimpleSequenceBase
{
    public DeathDisplayBase.Config config;
    /// <summary>
    /// Shared by all instances and built by the first OnInit that sees a null desc. Steps relies on
    /// OnInit having run first.
    /// </summary>
    static CSCUnitEffectCDesc defaultUnitEffectCDesc;

	public override void OnInit()
    {
	    CSCUnitEffectCDesc desc = config.desc;
	    
	    if (desc == null)
	    {
		    if (defaultUnitEffectCDesc == null)
		    {
			    defaultUnitEffectCDesc = new CSCUnitEffectCDesc();
			    defaultUnitEffectCDesc.uefx_delay = (Float)2;
			    defaultUnitEffectCDesc.uefx_duration = (Float)1;
			    defaultUnitEffectCDesc.efx1 = string.Empty;
			    defaultUnitEffectCDesc.efx2 = string.Empty;
			    defaultUnitEffectCDesc.anim_name = string.Empty;
		    }
		    desc = defaultUnitEffectCDesc;
	    }

	    int instanceID = config.u3dObj.GetInstanceID();
	    int quality = config.unitEffectQualityLevel;
	    float delay = desc.uefx_delay;
	    float duration = desc.uefx_duration;
		int displayPriority = config.displayPriority;
	    
	    // 特效1
	    if (desc.efx1 != String.Empty && quality != (int)(BGCULevel.Custom))
	    {
	        // Effects are skipped at Custom quality. An empty anchor falls back to Bip01 Spine1,
	        // and each effect lasts at least 1.
	        bool efx_follow_anchor = desc.efx1_follow_anchor == 1;
	        string anchor = desc.efx1_anchor;
	        if (anchor == String.Empty) anchor = "Bip01 Spine1";
            DeathDisplayUtil.DoPlayEfxEvent(instanceID, desc.efx1, anchor,
                Vector3.zero,
                efx_follow_anchor, true,
                Math.Max(desc.efx1_duration, 1), 					
                desc.efx1_inherit_rot == 1, 
                false, quality, -1, displayPriority);
	    }

	    // 特效2，为了最大限度节省特效，这个效果不能复用第一个
	    if (desc.efx2 != String.Empty && quality != (int)(BGCULevel.Custom))
	    {
            bool efx_follow_anchor = desc.efx2_follow_anchor == 1;
            string anchor = desc.efx2_anchor;
            if (anchor == String.Empty) anchor = "Bip01 Spine1";
            DeathDisplayUtil.DoPlayEfxEvent(instanceID, desc.efx2, anchor,
                Vector3.zero,
                efx_follow_anchor, true,
                Math.Max(desc.efx2_duration, 1),
                desc.efx2_inherit_rot == 1, false, quality, -1, displayPriority);
        }

	    // 动作
	    if (desc.anim_name != String.Empty)
	    {
	        // The animation is played for the fade duration.
	        DeathDisplayUtil.PlayAnim(instanceID, desc.anim_name, duration);
	    }
	    
	    // 逐次事件交互
	    SetOneStepDelay(delay);
    }

    public override void Steps(int idx)
    {
	    CSCUnitEffectCDesc desc = config.desc;
	    if (desc == null)
	    {
		    desc = defaultUnitEffectCDesc;
	    }
	    float delay = desc.uefx_delay;
	    float duration = desc.uefx_duration;
	    
	    // fadeout
	    if (duration <= 0f)
	    {
		    // A duration of zero or less hides the unit at once instead of fading it.
		    DeathDisplayUtil.DoDeactivateUnitEvent(config.u3dObj);
	    }
	    else
	    {
		    DeathDisplayUtil.DoFadeOutEffectEvent(config.u3dObj, duration);
	    }
    }
}

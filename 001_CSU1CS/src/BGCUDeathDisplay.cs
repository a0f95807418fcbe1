/*
 * Picks and starts the death presentation for one unit. OnDead first rebuilds deathDesc from the
 * effect table via Init. It then maps the damage reason to a death reason and looks up an effect
 * class name, with fallbacks. Finally it gets a display object from DeathDisplayUtil, fills its
 * config and calls its Init. OnUpdate then ticks that object every frame until OnDisable drops it.
 */
using UnityEngine;
using System.Collections.Generic;

public class BGCUDeathDisplay : BGCUCompElement
{
	public BGCUDeathDisplay(BGCUCompCache compCache) : base(compCache){}
	public override void OnDestroy()
	{
		compCache = null;
	}
	
	public override void OnDisable()
	{
		ddEvent = null;
	}
	
	private BGCUDataController dataCtrl;
	private DeathDisplayBase ddEvent;
	/// <summary>
	/// Maps death reason to effect row and is rebuilt on every OnDead. Key 0 holds the unit's
	/// default row and key 10 the row with ID 1.
	/// </summary>
	private Dictionary<int, CSCUnitEffectCDesc> deathDesc = new Dictionary<int, CSCUnitEffectCDesc>();
	private void Init()
	{
		deathDesc.Clear();
		ddEvent = null;
		dataCtrl = compCache.CDataController;
		int resID = dataCtrl.resID;
		// A positive skin ID replaces the base ID, so a skinned unit reads its skin's rows.
		if (dataCtrl.skinResID > 0) resID = dataCtrl.skinResID;
		
		// 默认死亡表现
		CSCUnitEffectCDesc desc = CSCGameDB.GetInstance().GetUnitEffectCDesc(resID * 100);
		if (desc != null)
		{
			if(!deathDesc.ContainsKey(0))
			{
				deathDesc.Add(0, desc);
			}
			else
			{
				deathDesc[0] = desc;
			}
		}
		
		desc = CSCGameDB.GetInstance().GetUnitEffectCDesc(1);
		if (desc != null)
		{
			if (!deathDesc.ContainsKey(10)) deathDesc.Add(10, desc);	
		}

		// 其他情况的死亡表现
		for (var r = 1; r <= 12; ++r)
		{
			// Row IDs are resID*100 plus 1 to 12, so resID 1234 reads 123401 to 123412. Each row
			// is stored under its own death_reason, and a later row overwrites an earlier one with
			// the same reason.
			desc = CSCGameDB.GetInstance().GetUnitEffectCDesc(resID * 100 + r);
			if (desc != null)
			{
				if (!deathDesc.ContainsKey(desc.death_reason))
				{
					deathDesc.Add(desc.death_reason, desc);
				}
				else
				{
					deathDesc[desc.death_reason] = desc;
				}
			}
		}
	}


	public void OnDead(int dmgReason,
		int deadEffectID,
		int unitEffectQualityLevel,
		int physicsQualityLevel,
		int displayPriority,
		float moveDuration,
		int killerU3dObjID,
		int killerNetID)
	{
		Init();
		int deathReason = DeathDisplayUtil.DmgReason2DeathReason(dmgReason);
		// At physics quality Low or above, reason 1 uses the default row 0 instead.
		if (physicsQualityLevel >= (int) BGCULevel.Low)
		{
			if (deathReason == 1)
			{
				deathReason = 0;
			}
		}

		string uefxClass = null;
		if (deathDesc.ContainsKey(deathReason))
		{
			uefxClass = deathDesc[deathReason].uefxclass;
		}
		int attachedDeadEffectID = 0;
		if (uefxClass == null) // 有时候探索策划或者自动化数据表没有拷到客户端
		{
			// With no class from the table, devour and disappear get fixed class names. Any other
			// reason falls back to the beat row if one exists.
			if(deathReason == BGCUDmgReason.R_DEVOUR)
			{
				uefxClass = "Devour";
			}
			else if (deathReason == BGCUDmgReason.R_DISAPPEAR)
			{
				uefxClass = "Disappear";
				// A dead effect ID whose last two digits equal DISAPPEAR is kept, so its row can
				// serve as the config desc below.
				if (deadEffectID > 0 &&
				    deadEffectID % 100 == BGCUDeadEffectID.DISAPPEAR)
				{
					attachedDeadEffectID = deadEffectID;
				}
			}
			else if(deathDesc.ContainsKey(CSCUnitEffectDeathReason.UNIT_EFFECT_REASONS_BEAT))
			{
				deathReason = CSCUnitEffectDeathReason.UNIT_EFFECT_REASONS_BEAT;
				uefxClass = deathDesc[deathReason].uefxclass;
			}
		}

		if (uefxClass == null)
		{
			ddEvent = null;
		}
		else
		{
			ddEvent = DeathDisplayUtil.GetDeathDisplay(uefxClass);
		}
        if (ddEvent != null)
		{
			// The desc follows the class choice: the row for the final reason, else the attached
			// dead effect row, else null.
			if (deathDesc.ContainsKey(deathReason))
			{
				ddEvent.config.desc = deathDesc[deathReason];
			}
			else if (attachedDeadEffectID > 0)
			{
				ddEvent.config.desc = CSCGameDB.GetInstance().GetUnitEffectCDesc(attachedDeadEffectID);
			}
			else
			{
				ddEvent.config.desc = null;
			}

			ddEvent.config.u3dObj = gameObject;
			ddEvent.config.unitEffectQualityLevel = unitEffectQualityLevel;
			ddEvent.config.displayPriority = displayPriority;
			ddEvent.config.moveDuration = moveDuration;
			ddEvent.config.killerU3dObjID = killerU3dObjID;
			ddEvent.config.killerNetID = killerNetID;
			ddEvent.Init();
		}
    }

    public override void OnUpdate()
    {
	    if (ddEvent != null)
	    {
		    ddEvent.OnUpdate(Time.deltaTime);
	    }
    }
}

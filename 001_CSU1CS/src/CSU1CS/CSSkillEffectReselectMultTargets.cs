/*
 * Rebuilds the target's multi-target list for a skill stage, then keeps the skill instance aimed
 * at one of the chosen units. Range and filter fall back to the skill description as modified for
 * the attacking player. The target count comes from one of three formulas, and a priority code of
 * 100 or more also turns on force-targeting. The buff hooks are empty.
 */
using UnityEngine;
using System.Collections.Generic;


namespace CSU1CS {
	public class CSSkillEffectReselectMultTargets : CSSkillEffectBase {
		public CSSkillEffectReselectMultTargets() { }

		public override void ApplyBySkill(CSBUCSkillInst skillInst, CSBattleUnit caster, CSBattleUnit target, CSPoint2D targetPos, CSCSkillStageDesc stageDesc) {
			int targetCountType = stageDesc.effect_param1;
			int targetCount = 0;
			CSCSkillSDesc sdesc = caster.mgr.GetSkillSDescFromPlayerDBModifier(skillInst.GetAttackerPlayerIdx(), skillInst.GetSkillID());
			// A zero range or filter parameter means the skill description's range or
			// target_filter is used instead.
			double targetRange = stageDesc.effect_param3;
			if(targetRange == 0){
				targetRange = sdesc.range;
			}
			int targetFilter = stageDesc.effect_param4;
			if(targetFilter == 0){
				targetFilter = sdesc.target_filter;
			}

			// Type 0 takes param2 as a fixed count. Types 1 and 2 divide the caster attribute
			// named by param2 by drone_sd_limit and round up, with type 2 first scaling by
			// param6/10000. For example, attribute 250 with limit 100 gives 3 under type 1, and
			// with param6 5000 type 2 gives 2. Any other type leaves the count at 0.
			if (targetCountType == 0) {
				targetCount = stageDesc.effect_param2;
			} else if (targetCountType == 1) {
				int resID = caster.GetResID();
				double sd_limit = caster.AttrContainer.GetVal(stageDesc.effect_param2);
				var unitDesc = CSCGameDB.GetInstance().GetUnitAttrDesc(resID);
				targetCount = (int)System.Math.Ceiling(sd_limit / unitDesc.drone_sd_limit);
			} else if (targetCountType == 2) {
				int resID = caster.GetResID();
				double sd_limit = caster.AttrContainer.GetVal(stageDesc.effect_param2);
				var unitDesc = CSCGameDB.GetInstance().GetUnitAttrDesc(resID);
				targetCount = (int)System.Math.Ceiling(sd_limit * stageDesc.effect_param6 / 10000 / unitDesc.drone_sd_limit);
			}

			// The range type defaults to 0 when the skill has no current stage.
			int rangeType = 0;
			if (skillInst.GetCurrStage () != null) {
				rangeType = skillInst.GetCurrStage ().range_type;
			}

			int priorityType = stageDesc.effect_param5;
			bool forceTarget = false;
			// For example, 103 becomes priority 3 with force-targeting on.
			if (priorityType >= 100){
				forceTarget = true;
				priorityType -= 100;
			}
			target.MultTargetsLogic.ReselectMultTargets(targetFilter, targetCount, priorityType, targetRange, rangeType, stageDesc.effect_param7, stageDesc.effect_param8, skillInst.GetSkillID(), forceTarget);

			// If the original target id is not among the non-null entries of the new list and the
			// list is non-empty, the skill is re-aimed at the first entry. Otherwise, the target
			// id stays as it was.
			int orignalTarget = skillInst.GetTargetID();
			List<CSBattleUnit> mults = target.MultTargetsLogic.GetMultTargets();
			bool find = false;
			for(int i=0; i<mults.Count; ++i){
				if(mults[i] != null && mults[i].GetNetID()==orignalTarget){
					find = true;
				}
			}
			
			if(!find && mults.Count>0){
				skillInst.SetTargetID(mults[0].GetNetID());
			}
		}
		public override void ApplyByBuff(CSBUCBuffInst buffInst, CSBattleUnit target, CSCBuffEffectDesc effectDesc) {
		}
		public override void RemoveByBuff(CSBUCBuffInst buffInst, CSCBuffEffectDesc effectDesc) {
		}
	}
}

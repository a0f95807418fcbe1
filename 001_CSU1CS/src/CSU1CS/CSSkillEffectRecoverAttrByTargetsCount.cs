/*
 * Adds an attribute to the target, scaled by how many units are in the caster's multi-target list.
 * The buff hooks are empty.
 */
using UnityEngine;
using System.Collections.Generic;

namespace CSU1CS {
	public class CSSkillEffectRecoverAttrByTargetsCount: CSSkillEffectBase {
		public CSSkillEffectRecoverAttrByTargetsCount() { }

		public override void ApplyBySkill(CSBUCSkillInst skillInst, CSBattleUnit caster, CSBattleUnit target, CSPoint2D targetPos, CSCSkillStageDesc stageDesc) {

			int valueType = stageDesc.effect_param1;
			int perValue = stageDesc.effect_param2;
			int maxValue = stageDesc.effect_param3;
			// With no list (null), the count stays 0, so both amounts sent are 0. For example, 3
			// targets with a per-value of 10 and a max of 50 send AttrAdd with 30 and 150.
			int multCount = 0;
			List<CSBattleUnit> multTargets = caster.MultTargetsLogic.GetMultTargets ();
			if (multTargets != null) {
				multCount = multTargets.Count;
			}

			target.SendMsg (CSBattleUnitMsg.AttrAdd, CSBUCMsgParamAttrAdd.Alloc(valueType, perValue*multCount, maxValue*multCount));
		}
		public override void ApplyByBuff(CSBUCBuffInst buffInst, CSBattleUnit target, CSCBuffEffectDesc effectDesc) {
		}
		public override void RemoveByBuff(CSBUCBuffInst buffInst, CSCBuffEffectDesc effectDesc) {
		}
	}
}

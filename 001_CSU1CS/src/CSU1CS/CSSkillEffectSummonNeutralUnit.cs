/*
 * Summons a neutral unit at the target position through the caster's summon controller, passing
 * the first three stage parameters and the caster's network id.
 */
using UnityEngine;

namespace CSU1CS {
	public class CSSkillEffectSummonNeutralUnit : CSSkillEffectBase {
		public CSSkillEffectSummonNeutralUnit() { }

		public override void ApplyBySkill(CSBUCSkillInst skillInst, CSBattleUnit caster, CSBattleUnit target, CSPoint2D targetPos, CSCSkillStageDesc stageDesc) {
			caster.SummonCtrl.SummonNeutralUnit(stageDesc.effect_param1, targetPos, stageDesc.effect_param2,
				stageDesc.effect_param3, caster.netID);
		}
	}
}

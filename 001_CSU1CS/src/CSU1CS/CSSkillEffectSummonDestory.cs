/*
 * Only the skill hook is overridden, and its body is empty.
 */
using UnityEngine;

namespace CSU1CS {
	public class CSSkillEffectSummonDestory : CSSkillEffectBase {

		public CSSkillEffectSummonDestory() { }

		public override void ApplyBySkill(CSBUCSkillInst skillInst, CSBattleUnit caster, CSBattleUnit target, CSPoint2D targetPos, CSCSkillStageDesc stageDesc) {
		}
	}
}

/*
 * Calls SetSkillProperty on the target's skill instance pool, using the first and second
 * parameters as its two arguments, from either a skill stage or a buff. The remove hook is empty,
 * so the property is not reset.
 */
using UnityEngine;

namespace CSU1CS {
	#region modify skill property
	public class CSSkillEffectModifySkillProperty : CSSkillEffectBase {

		public CSSkillEffectModifySkillProperty() { }

		public override void ApplyBySkill(CSBUCSkillInst skillInst, CSBattleUnit caster, CSBattleUnit target, CSPoint2D targetPos, CSCSkillStageDesc stageDesc) {
			target.SkillInstPool.SetSkillProperty(stageDesc.effect_param1, stageDesc.effect_param2);
		}
		public override void ApplyByBuff(CSBUCBuffInst buffInst, CSBattleUnit target, CSCBuffEffectDesc effectDesc) {
			target.SkillInstPool.SetSkillProperty(effectDesc.param1, effectDesc.param2);
		}
		public override void RemoveByBuff(CSBUCBuffInst buffInst, CSCBuffEffectDesc effectDesc) {
		}
	}
	#endregion
}

/*
 * Raises the unit-disappear-to-enemy event on the target's event queue, passing the first stage or
 * buff parameter through unchanged. Nothing is undone when the buff is removed.
 */
using UnityEngine;

namespace CSU1CS {
	public class CSSkillEffectDisapearToEnemy : CSSkillEffectBase {

		public CSSkillEffectDisapearToEnemy() { }

		public override void ApplyBySkill(CSBUCSkillInst skillInst, CSBattleUnit caster, CSBattleUnit target, CSPoint2D targetPos, CSCSkillStageDesc stageDesc) {
			target.EventQueue.LuaCSEID_UNIT_DISAPPEAR_TO_ENEMY(stageDesc.effect_param1);
		}
		public override void ApplyByBuff(CSBUCBuffInst buffInst, CSBattleUnit target, CSCBuffEffectDesc effectDesc) {
			target.EventQueue.LuaCSEID_UNIT_DISAPPEAR_TO_ENEMY(effectDesc.param1);
		}


		public override void RemoveByBuff(CSBUCBuffInst buffInst, CSCBuffEffectDesc effectDesc) {
		}
	}
}

/*
 * Removes the target from the battle manager's cell partition by its network id, from either a
 * skill or a buff. In the skill path, the caster's manager is the one used.
 */
using UnityEngine;


namespace CSU1CS {
	public class CSSkillEffectDisapear : CSSkillEffectBase {
		public CSSkillEffectDisapear() { }

		public override void ApplyBySkill(CSBUCSkillInst skillInst, CSBattleUnit caster, CSBattleUnit target, CSPoint2D targetPos,  CSCSkillStageDesc stageDesc ) {
			caster.mgr.cellpartition.RemoveUnit(target.netID);

		}
		public override void ApplyByBuff(CSBUCBuffInst buffInst, CSBattleUnit target, CSCBuffEffectDesc effectDesc ) {
			target.mgr.cellpartition.RemoveUnit(target.netID);
		}
	}
}

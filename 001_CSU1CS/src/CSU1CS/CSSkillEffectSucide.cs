/*
 * Makes the target self-destruct with an explode resource id and an action id from the first two
 * parameters, after first setting its PlayerIdx attribute.
 */
using UnityEngine;

namespace CSU1CS {
	public class CSSkillEffectSucide : CSSkillEffectBase {
		public CSSkillEffectSucide() { }

		public override void ApplyBySkill(CSBUCSkillInst skillInst, CSBattleUnit caster, CSBattleUnit target, CSPoint2D targetPos, CSCSkillStageDesc stageDesc) {
			int explodeResID = stageDesc.effect_param1;
			int action_id = stageDesc.effect_param2;
			// From a skill, PlayerIdx is copied from the caster's Bullete_PlayerIdx attribute and
			// the skill instance's id is passed on.
			target.AttrContainer.SetVal(DBModifyUnitAttr.PlayerIdx, (int)caster.AttrContainer.GetVal(DBModifyUnitAttr.Bullete_PlayerIdx));
			target.Sucide(explodeResID, action_id, skillInst.SkillID);
		}

		public override void ApplyByBuff(CSBUCBuffInst buffInst, CSBattleUnit target, CSCBuffEffectDesc effectDesc) {
			int explodeResID = effectDesc.param1;
			int action_id = effectDesc.param2;
			// From a buff, the buff's player index and its triggering skill id are used instead.
			target.AttrContainer.SetVal(DBModifyUnitAttr.PlayerIdx, buffInst.GetPlayerIdx());
			target.Sucide(explodeResID, action_id, buffInst.GetTriggerSkillID());
		}

		public override void RemoveByBuff(CSBUCBuffInst buffInst, CSCBuffEffectDesc effectDesc) {
		}
	}
}

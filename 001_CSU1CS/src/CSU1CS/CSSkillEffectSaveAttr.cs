/*
 * Copies the target's attribute named by the first parameter into its own RallyPointTeamID
 * attribute, from a skill stage or a buff. The remove hook restores nothing.
 */
using UnityEngine;

namespace CSU1CS {
	public class CSSkillEffectSaveAttr : CSSkillEffectBase {
		public CSSkillEffectSaveAttr() { }

		public override void ApplyBySkill(CSBUCSkillInst skillInst, CSBattleUnit caster, CSBattleUnit target, CSPoint2D targetPos, CSCSkillStageDesc stageDesc) {
			target.AttrContainer.SetVal(DBModifyUnitAttr.RallyPointTeamID, target.AttrContainer.GetVal(stageDesc.effect_param1));
		}

		public override void ApplyByBuff(CSBUCBuffInst buffInst, CSBattleUnit target, CSCBuffEffectDesc effectDesc) {
			target.AttrContainer.SetVal(DBModifyUnitAttr.RallyPointTeamID, target.AttrContainer.GetVal(effectDesc.param1));
		}

		public override void RemoveByBuff(CSBUCBuffInst buffInst, CSCBuffEffectDesc effectDesc) {
		}
	}
}

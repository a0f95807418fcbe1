/*
 * Summons a unit at the target position through the summon controller of the commander whose
 * player index is held in caster attribute 60. The caster's network id is passed as the last
 * argument.
 */
using UnityEngine;

namespace CSU1CS {
	public class CSSkillEffectSummonUnitToKiller : CSSkillEffectBase {
		public CSSkillEffectSummonUnitToKiller() { }

		public override void ApplyBySkill(CSBUCSkillInst skillInst, CSBattleUnit caster, CSBattleUnit target, CSPoint2D targetPos, CSCSkillStageDesc stageDesc) {
			int delayPlayerIdx = (int)caster.AttrContainer.GetVal(60);
			CSBattleUnit commander = caster.mgr.GetCommanderUnitByPlayerIdx(delayPlayerIdx);
			// If no commander exists for that index, nothing is summoned.
			if (commander != null) {
				commander.SummonCtrl.SummonBattleUnit(stageDesc.effect_param1,
					targetPos, stageDesc.effect_param2, stageDesc.effect_param3,
					0, 0, 0, new CSPoint2D(0, 0), skillInst.GetSkillID(), 0, 0, 0, false, 0, caster.netID);
			}
		}
	}
}

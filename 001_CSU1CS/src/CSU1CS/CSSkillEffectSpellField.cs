/*
 * Summons a spell field at the target position through the caster's summon controller. The delay
 * is given in seconds and adjusted by the fix-function service.
 */
using System.Collections.Generic;

namespace CSU1CS {

	public class CSSkillEffectSpellField : CSSkillEffectBase {
		public CSSkillEffectSpellField() { }

		public override void ApplyBySkill(CSBUCSkillInst skillInst, CSBattleUnit caster, CSBattleUnit target, CSPoint2D targetPos, CSCSkillStageDesc stageDesc) {

			double spellDelay = stageDesc.effect_param1 * 0.001;
			int spellSchedule = stageDesc.effect_param2;
			int spellUnitResId = stageDesc.effect_param3;
			CSPoint2D spellDir = new CSPoint2D(0, 0);
			// The direction stays (0,0) unless there is a caster and param4 is 0 or less; in that
			// case it follows the caster's current facing.
			if (caster != null && stageDesc.effect_param4 <= 0) {
				spellDir = caster.Movement.curDir;
			}
			int layer = stageDesc.effect_param6;

			int lazyfunc = stageDesc.effect_param7;
			double add_all, add_func;
			CSBUCFixFunctionService.RunFuncBySkillEffct(lazyfunc, skillInst, caster, target, out add_func, out add_all);
			// For example, 2000 gives 2.0 s, and with add_all 0.5 and add_func 0.2 the delay
			// becomes 3.2 s.
			spellDelay = spellDelay * (1 + add_all) + add_func;

			// The list passed on holds the schedule id first and the unit resource id second.
			List<int> spellSchedules = new List<int>();
			spellSchedules.Add(spellSchedule);
			spellSchedules.Add(spellUnitResId);
			caster.SummonCtrl.SummonSpellField(spellSchedules, spellDelay, targetPos, spellDir, stageDesc.effect_param5 <= 0, target.resID, skillInst.SkillID, layer);
		}
	}
}

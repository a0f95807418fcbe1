/*
 * Summons a battle unit through the caster's summon controller: from a skill stage at the target
 * position, or from a buff at the owner's position with an offset. Both paths derive a life mode
 * and two life parameters from a caster attribute. Both skip the summon when param6 is positive
 * and the caster's Lua unit attribute 70 is non-zero.
 */
using UnityEngine;


namespace CSU1CS {
	public class CSSkillEffectSummonUnit : CSSkillEffectBase {

		public CSSkillEffectSummonUnit() { }

		public override void ApplyBySkill(CSBUCSkillInst skillInst, CSBattleUnit caster, CSBattleUnit target, CSPoint2D targetPos, CSCSkillStageDesc stageDesc) {
			double summonHP = stageDesc.effect_param6;
			bool hasCooldown = summonHP > 0 && caster.LuaData.GetUnitAttr(70) != 0;
			if (hasCooldown) {
				return;
			}

			int summonResID = stageDesc.effect_param1;

			int lifeMode = 0;
			double lifeParam1 = 0;
			double lifeParam2 = 0;
			// A positive param5 names the attribute whose current value becomes lifeParam1, with
			// lifeParam2 set to 0. A negative param5 names the attribute by its absolute value and
			// also passes the current-to-max ratio, so -7 with 30 of 60 gives mode 7, 30 and 0.5.
			// Zero leaves all three at 0.
			if (stageDesc.effect_param5 > 0) {
				lifeMode = stageDesc.effect_param5;
				lifeParam1 = caster.AttrContainer.GetVal(lifeMode);
				lifeParam2 = 0;
			} else if (stageDesc.effect_param5 < 0) {
				lifeMode = -stageDesc.effect_param5;
				double val = caster.AttrContainer.GetVal(lifeMode);
				double max = caster.AttrContainer.GetValMax(lifeMode);
				lifeParam1 = caster.AttrContainer.GetVal(lifeMode);
				lifeParam2 = val / max;
			}

			int skillId = skillInst.GetSkillID();
			// A caster that is itself a summoned unit passes on its own summon skill id instead.
			if (caster.IsSummonUnit()) {
				skillId = caster.GetSummonSkillID();
			}
			caster.SummonCtrl.SummonBattleUnit(summonResID, targetPos, stageDesc.effect_param2, stageDesc.effect_param3, lifeMode, lifeParam1, lifeParam2, new CSPoint2D(0, 0), skillId, 0, 0, 0, stageDesc.effect_param7 > 0, stageDesc.effect_param8, 0);
		}

		public override void ApplyByBuff(CSBUCBuffInst buffInst, CSBattleUnit target, CSCBuffEffectDesc effectDesc) {
			// The buff owner acts as the caster. Nothing is summoned when the owner is not a
			// battle unit.
			CSBattleUnit caster = buffInst.GetOwner() as CSBattleUnit;
			if (caster == null) {
				return;
			}

			if (effectDesc.param6 > 0 && caster.LuaData.GetUnitAttr(70) != 0) {
				return;
			}

			int summonResID = effectDesc.param1;

			int lifeMode = 0;
			double lifeParam1 = 0;
			double lifeParam2 = 0;
			if (effectDesc.param5 > 0) {
				lifeMode = effectDesc.param5;
				lifeParam1 = caster.AttrContainer.GetVal(lifeMode);
				lifeParam2 = 0;
			} else if (effectDesc.param5 < 0) {
				lifeMode = -effectDesc.param5;
				double curVal = caster.AttrContainer.GetVal(lifeMode);
				double maxVal = caster.AttrContainer.GetValMax(lifeMode);
				lifeParam1 = caster.AttrContainer.GetVal(lifeMode);
				lifeParam2 = curVal / maxVal;
			}

			if (caster != null) {
				// The offset is (param3, param4), with x mirrored for team 2, so (100, 50) becomes
				// (-100, 50).
				CSPoint2D summonShift = new CSPoint2D(effectDesc.param3, effectDesc.param4);
				int team = caster.GetTeamIdx();
				if (team == 2) {
					summonShift.x = -summonShift.x;
				}
				// Unlike the skill path, the fourth argument is fixed at 0 and the buff's
				// triggering skill id is used.
				caster.SummonCtrl.SummonBattleUnit(summonResID,
					caster.GetCurPos(),
					effectDesc.param2,
					0,
					lifeMode,
				 lifeParam1,
					lifeParam2,
					summonShift, buffInst.GetTriggerSkillID(), 0, 0, 0, effectDesc.param7 > 0, effectDesc.param8, 0);

			}
		}
	}
}

/*
 * Sends a SkillMove message to the target, built from stage parameters that are scaled from
 * thousandths to whole units.
 */
using UnityEngine;

namespace CSU1CS {
	public class CSSkillEffectMove : CSSkillEffectBase {

		public CSSkillEffectMove() { }

		public override void ApplyBySkill(CSBUCSkillInst skillInst, CSBattleUnit caster, CSBattleUnit target, CSPoint2D targetPos, CSCSkillStageDesc stageDesc) {
			double moveDelay = stageDesc.effect_param1;
			moveDelay = moveDelay * 0.001;
			int targetType = stageDesc.effect_param2;

			double jumpTimeScale = stageDesc.effect_param3 * 0.001;
			int emenyBaseDistance = stageDesc.effect_param4;
			double jumpDist = stageDesc.effect_param5 * 0.001;
			// A jump distance of 0.001 or less (a stage value of 0 or 1) falls back to the move
			// delay value.
			if (jumpDist <= 0.001) {
				jumpDist = moveDelay;
			}
			bool isLazyMode = false;
			// Type 1 turns on lazy mode and keeps the given position. Type 2 also moves the goal
			// to the current position plus the enemy base direction scaled by param4. Any other
			// type leaves lazy mode off.
			if (targetType == 1) {
				isLazyMode = true;
			} else if (targetType == 2) {
				isLazyMode = true;
				CSPoint2D enemyBaseDir = target.GetEnemyBaseDir();
				targetPos = target.GetCurPos() + enemyBaseDir * emenyBaseDistance;
			}

			target.SendMsg(CSBattleUnitMsg.SkillMove, CSBUCMsgParamSkillMove.Alloc(moveDelay, targetPos, isLazyMode, jumpTimeScale, jumpDist));
		}
	}
}

/*
 * Requests a battle area of kind 2 through LuaAddBattleArea on the event queue, carrying team
 * index, shape, duration, position and area type.
 */
using UnityEngine;
namespace CSU1CS {

	public class CSSkillEffectInvincibleArea : CSSkillEffectBase {

		public CSSkillEffectInvincibleArea() { }

		/// <summary>
		/// From a skill stage, the area sits at the target position and its duration comes from the
		/// fourth stage parameter.
		/// </summary>
		public override void ApplyBySkill(CSBUCSkillInst skillInst, CSBattleUnit caster, CSBattleUnit target, CSPoint2D targetPos, CSCSkillStageDesc stageDesc) {
			int areaType = stageDesc.effect_param1;
			int teamIdx = stageDesc.effect_param2;
			int shapeType = stageDesc.effect_param3;
			int duration = stageDesc.effect_param4;

			caster.EventQueue.LuaAddBattleArea(2, teamIdx, duration, shapeType, targetPos.x, targetPos.y, areaType);
		}
        public override void ApplyByBuff(CSBUCBuffInst buffInst, CSBattleUnit target, CSCBuffEffectDesc effectDesc)
        {

            CSBattleObj ownerUnit = buffInst.Owner;
            int areaType = effectDesc.param1;
			int teamIdx = effectDesc.param2;
            // From a buff, the area is placed at the buff owner's current position, lasts the
            // buff's remaining time and takes its shape from param3.
            double duration = buffInst.GetBuffLeftTime();
            int shapeType = effectDesc.param3;
            CSPoint2D curPos = ownerUnit.GetCurPos();

            ownerUnit.EventQueue.LuaAddBattleArea(2, teamIdx, duration, shapeType, curPos.x, curPos.y, areaType);
        }

		public override void RemoveByBuff( CSBUCBuffInst buffInst, CSCBuffEffectDesc effectDesc ){
		}
	}
}

/*
 * Turns a skill stage or a buff into a request to add a battle area of kind 1. The request goes to
 * LuaAddBattleArea on the event queue with a team index, shape, duration, position and area type.
 */
using UnityEngine;
namespace CSU1CS{

	public class CSAddAntiInvisibleArea : CSSkillEffectBase{

		public CSAddAntiInvisibleArea(){}

		public override void ApplyBySkill( CSBUCSkillInst skillInst, CSBattleUnit caster, CSBattleUnit target, CSPoint2D targetPos, CSCSkillStageDesc stageDesc  ){
			int areaType = stageDesc.effect_param1;
			int teamIdx = stageDesc.effect_param2;
			int shapeType = stageDesc.effect_param3;
			int duration = stageDesc.effect_param4;

			caster.EventQueue.LuaAddBattleArea(1, teamIdx, duration, shapeType, targetPos.x, targetPos.y, areaType);
		}
        public override void ApplyByBuff(CSBUCBuffInst buffInst, CSBattleUnit target, CSCBuffEffectDesc effectDesc)
        {

            CSBattleObj ownerUnit = buffInst.Owner;
            int areaType = effectDesc.param1;
			int teamIdx = effectDesc.param2;
            // From a buff, the area lasts for the buff's remaining time and is centred on the buff
            // owner's current position, not on the target. Removing the buff does nothing here.
            double duration = buffInst.GetBuffLeftTime();
            int shapeType = effectDesc.param3;
            CSPoint2D curPos = ownerUnit.GetCurPos();

            ownerUnit.EventQueue.LuaAddBattleArea(1, teamIdx, duration, shapeType, curPos.x, curPos.y, areaType);
        }
		public override void RemoveByBuff( CSBUCBuffInst buffInst, CSCBuffEffectDesc effectDesc ){
		}
	}
}

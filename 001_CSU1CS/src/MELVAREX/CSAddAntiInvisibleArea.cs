/*
 * Places a type-1 battle area through the event queue, at a skill's target point or at a buff
 * owner's current position. The skill stage params supply the temp state id, pointer type, active
 * time and attach method. The buff path takes its duration from the buff's remaining time instead.
 */
namespace MELVAREX
{
    public class CSAddAntiInvisibleArea : CSSkillEffectBase
    {
        public override void ApplyBySkill(SkillInstParam skillInst, CSBattleUnit caster, CSBattleUnit target, CSPoint2D targetPos, CSCSkillStageDesc stageDesc)
        {
            int tempStateId = stageDesc.effect_param1;
            int pointerType = stageDesc.effect_param2;
            int activeTime = stageDesc.effect_param3;
            int attachMethod = stageDesc.effect_param4;
            caster.EventQueue.LuaAddBattleArea(1, pointerType, attachMethod, activeTime, targetPos.x, targetPos.y, tempStateId);
        }

        public override void ApplyByBuff(CSBUCBuffInst buffInst, CSBattleUnit target, CSCBuffEffectDesc effectDesc)
        {
            CSBattleObj owner = buffInst.Owner;
            int tempStateId = effectDesc.param1;
            int pointerType = effectDesc.param2;
            // The area lasts only as long as the buff still has left, not for a configured time.
            double leftTime = buffInst.GetBuffLeftTime();
            int attachMethod = effectDesc.param3;
            CSPoint2D curPos = owner.GetCurPos();
            owner.EventQueue.LuaAddBattleArea(1, pointerType, leftTime, attachMethod, curPos.x, curPos.y, tempStateId);
        }

        public override void RemoveByBuff(CSBUCBuffInst buffInst, CSCBuffEffectDesc effectDesc)
        {
        }
    }
}

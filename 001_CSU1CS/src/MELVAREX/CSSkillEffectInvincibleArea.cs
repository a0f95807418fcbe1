/*
 * Places a type-2 battle area through the event queue, at a skill's target point or at the buff
 * owner's current position. The temp state id and pointer type come from the first two params.
 */
namespace MELVAREX
{
    public class CSSkillEffectInvincibleArea : CSSkillEffectBase
    {
        public override void ApplyBySkill(SkillInstParam skillInst, CSBattleUnit caster, CSBattleUnit target, CSPoint2D targetPos, CSCSkillStageDesc stageDesc)
        {
            int tempStateId = stageDesc.effect_param1;
            int pointerType = stageDesc.effect_param2;
            int activeTime = stageDesc.effect_param3;
            int triggerTimeParam = stageDesc.effect_param4;
            caster.EventQueue.LuaAddBattleArea(2, pointerType, triggerTimeParam, activeTime, targetPos.x, targetPos.y, tempStateId);
        }

        public override void ApplyByBuff(CSBUCBuffInst buffInst, CSBattleUnit target, CSCBuffEffectDesc effectDesc)
        {
            CSBattleObj owner = buffInst.Owner;
            int tempStateId = effectDesc.param1;
            int pointerType = effectDesc.param2;
            // The buff path takes the area's duration from the buff's remaining time. RemoveByBuff
            // does nothing, so this class does not withdraw the area when the buff ends.
            double buffLeftTime = buffInst.GetBuffLeftTime();
            int removeType = effectDesc.param3;
            CSPoint2D curPos = owner.GetCurPos();
            owner.EventQueue.LuaAddBattleArea(2, pointerType, buffLeftTime, removeType, curPos.x, curPos.y, tempStateId);
        }

        public override void RemoveByBuff(CSBUCBuffInst buffInst, CSCBuffEffectDesc effectDesc)
        {
        }
    }
}

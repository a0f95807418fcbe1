/*
 * Queues Lua invisibility changes that carry param1. For skills they are keyed by the skill
 * instance index, and for buffs by the buff instance ID.
 */
namespace CSU1CS
{
    public class CSSkillEffectChangeInvisibility : CSSkillEffectBase
    {
        public CSSkillEffectChangeInvisibility()
            : base()
        { }

        public override void ApplyBySkill(CSBUCSkillInst skillInst, CSBattleUnit caster, CSBattleUnit target, CSPoint2D targetPos, CSCSkillStageDesc stageDesc)
        {
            target.EventQueue.LuaChangeUnitIvisibleBySkill(skillInst.SkillInstIdx, stageDesc.effect_param1);
        }

        public override void ApplyByBuff(CSBUCBuffInst buffInst, CSBattleUnit target, CSCBuffEffectDesc effectDesc)
        {
            CSBattleObj pOwner = buffInst.GetOwner();
            // Apply goes to the target's queue, but removal goes to the owner's queue. Both use
            // buffInstID, and a buff with no owner queues neither the change nor its removal.
            if (pOwner != null)
            {
                target.EventQueue.LuaChangeUnitIvisibleByBuff(buffInst.buffInstID, effectDesc.param1);
            }
        }

        public override void RemoveByBuff(CSBUCBuffInst buffInst, CSCBuffEffectDesc effectDesc)
        {
            CSBattleObj pOwner = buffInst.GetOwner();
            if (pOwner != null)
            {
                pOwner.EventQueue.LuaRemoveUnitIvisibleByBuff(buffInst.buffInstID);
            }
        }
    }
}

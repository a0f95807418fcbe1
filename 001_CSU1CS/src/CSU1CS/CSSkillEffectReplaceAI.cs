/*
 * Rebuilds a unit's behaviour tree for the AI type in param1, from either a skill stage or a buff.
 * Buff removal rebuilds the owner's tree with type 0.
 */
namespace CSU1CS
{
    public class CSSkillEffectReplaceAI : CSSkillEffectBase
    {
        public CSSkillEffectReplaceAI()
            : base()
        { }

        public override void ApplyBySkill(CSBUCSkillInst skillInst, CSBattleUnit caster, CSBattleUnit target, CSPoint2D targetPos, CSCSkillStageDesc stageDesc)
        {
            int aiType = stageDesc.effect_param1;

            // Both branches pass the value as read: a nonzero type goes through unchanged and zero
            // goes as 0.
            if (aiType != 0)
            {
                target.AI.ReBuildBehaviorTreeWithAiType(aiType);
            }
            else
            {
                target.AI.ReBuildBehaviorTreeWithAiType(0);
            }
        }

        public override void ApplyByBuff(CSBUCBuffInst buffInst, CSBattleUnit target, CSCBuffEffectDesc effectDesc)
        {
            int aiType = effectDesc.param1;
            if (aiType != 0)
            {
                target.AI.ReBuildBehaviorTreeWithAiType(aiType);
            }
            else
            {
                target.AI.ReBuildBehaviorTreeWithAiType(0);
            }
        }

        public override void RemoveByBuff(CSBUCBuffInst buffInst, CSCBuffEffectDesc effectDesc)
        {
            CSBattleUnit pOwner = buffInst.GetOwner() as CSBattleUnit;
            if (pOwner != null)
            {
                // Removal always passes type 0 rather than any type held before the buff, so the
                // owner ends up rebuilt for type 0.
                pOwner.AI.ReBuildBehaviorTreeWithAiType(0);
            }
        }
    }
}

/*
 * Overrides up to three unit behaviours from a skill stage: movement block type, target block type
 * and AI target filter. Each comes from effect_param1 to 3, is written into an attribute slot and
 * is then applied through the unit's matching change method. The buff hooks do nothing.
 */
namespace CSU1CS
{
    public class CSSkillEffectChangeProperty : CSSkillEffectBase
    {
        public CSSkillEffectChangeProperty()
            : base()
        { }

        public override void ApplyBySkill(CSBUCSkillInst skillInst, CSBattleUnit caster, CSBattleUnit target, CSPoint2D targetPos, CSCSkillStageDesc stageDesc)
        {
            int moveBlockType = stageDesc.effect_param1;
            int targetBlockType = stageDesc.effect_param2;
            int aiTargetFilter = stageDesc.effect_param3;
            // Only positive values take effect. With params (2, 0, 5), the move block type and AI
            // filter change while the target block type stays as it was.
            if (moveBlockType > 0)
            {
                target.AttrContainer.SetVal((int)UNIT_ATTR.ATTR_75, moveBlockType);
                target.ChangeMoveBlockType(moveBlockType);
            }
            if (targetBlockType > 0)
            {
                target.AttrContainer.SetVal((int)UNIT_ATTR.ATTR_76, targetBlockType);
                target.ChangeTargetType(targetBlockType);
            }
            if (aiTargetFilter > 0)
            {
                target.AttrContainer.SetVal((int)UNIT_ATTR.ATTR_77, aiTargetFilter);
                target.ChangeAITargetFilter(aiTargetFilter);
            }
        }

        public override void ApplyByBuff(CSBUCBuffInst buffInst, CSBattleUnit target, CSCBuffEffectDesc effectDesc)
        {
           
        }

        public override void RemoveByBuff(CSBUCBuffInst buffInst, CSCBuffEffectDesc effectDesc)
        {
           
        }
    }
}

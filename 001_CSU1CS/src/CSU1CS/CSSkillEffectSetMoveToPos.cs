/*
 * For a skill stage, hands targetPos to the target's movement component through SetTargetMovePos,
 * with no offset and no check on the caster. The buff hooks do nothing.
 */
namespace CSU1CS
{
    public class CSSkillEffectSetMoveToPos : CSSkillEffectBase
    {
        public CSSkillEffectSetMoveToPos()
            : base()
        { }

        public override void ApplyBySkill(CSBUCSkillInst skillInst, CSBattleUnit caster, CSBattleUnit target, CSPoint2D targetPos, CSCSkillStageDesc stageDesc)
        {
            target.Movement.SetTargetMovePos(targetPos);
        }

        public override void ApplyByBuff(CSBUCBuffInst buffInst, CSBattleUnit target, CSCBuffEffectDesc effectDesc)
        {
           
        }

        public override void RemoveByBuff(CSBUCBuffInst buffInst, CSCBuffEffectDesc effectDesc)
        {
           
        }
    }
}

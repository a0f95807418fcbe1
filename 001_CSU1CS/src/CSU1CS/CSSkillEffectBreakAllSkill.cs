/*
 * Cancels every running skill instance on one unit, chosen by a parameter. For a skill stage,
 * effect_param1 above zero picks the caster and any other value picks the target; for a buff,
 * param1 above zero picks the buff owner and any other value picks the target. Removing the buff
 * changes nothing.
 */
namespace CSU1CS
{
    public class CSSkillEffectBreakAllSkill : CSSkillEffectBase
    {
        public CSSkillEffectBreakAllSkill()
            : base()
        { }

        public override void ApplyBySkill(CSBUCSkillInst skillInst, CSBattleUnit caster, CSBattleUnit target, CSPoint2D targetPos, CSCSkillStageDesc stageDesc)
        {
            // A zero or negative effect_param1 falls through to the target, so the default case
            // aims at the unit that was hit.
            if (stageDesc.effect_param1 > 0)
            {
                caster.SkillInstPool.BreakAll();
            }
            else
            {
                target.SkillInstPool.BreakAll();
            }
        }

        public override void ApplyByBuff(CSBUCBuffInst buffInst, CSBattleUnit target, CSCBuffEffectDesc effectDesc)
        {
            CSBattleUnit pOwner = buffInst.GetOwner() as CSBattleUnit;
            if (effectDesc.param1 > 0)
            {
                pOwner.SkillInstPool.BreakAll();
            }
            else
            {
                target.SkillInstPool.BreakAll();
            }
        }

        public override void RemoveByBuff(CSBUCBuffInst buffInst, CSCBuffEffectDesc effectDesc)
        {

        }
    }
}

/*
 * Lets a skill stage cancel the caster's other skill instances while the current one keeps
 * running, by handing the current instance to the caster's pool as the one to spare; the buff
 * hooks do nothing.
 */
namespace CSU1CS
{
    public class CSSkillEffectBreakOtherSkill : CSSkillEffectBase
    {
        public CSSkillEffectBreakOtherSkill()
            : base()
        { }

        public override void ApplyBySkill(CSBUCSkillInst skillInst, CSBattleUnit caster, CSBattleUnit target, CSPoint2D targetPos, CSCSkillStageDesc stageDesc)
        {
            caster.SkillInstPool.BreakOtherSkill(skillInst);
        }

        public override void ApplyByBuff(CSBUCBuffInst buffInst, CSBattleUnit target, CSCBuffEffectDesc effectDesc)
        {
            
        }

        public override void RemoveByBuff(CSBUCBuffInst buffInst, CSCBuffEffectDesc effectDesc)
        {
            
        }
    }
}

/*
 * Every skill and buff hook of this effect has an empty body, so applying or removing it leaves
 * units, queues and attributes untouched.
 */
namespace CSU1CS
{
    public class CSSkillEffectSetArmorType : CSSkillEffectBase
    {
        public CSSkillEffectSetArmorType()
            : base()
        { }

        public override void ApplyBySkill(CSBUCSkillInst skillInst, CSBattleUnit caster, CSBattleUnit target, CSPoint2D targetPos, CSCSkillStageDesc stageDesc)
        {
        }

        public override void ApplyByBuff(CSBUCBuffInst buffInst, CSBattleUnit target, CSCBuffEffectDesc effectDesc)
        {
        }

        public override void RemoveByBuff(CSBUCBuffInst buffInst, CSCBuffEffectDesc effectDesc)
        {
        }
    }
}

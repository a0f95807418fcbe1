/*
 * Has a skill entry point with an empty body, so applying it changes nothing.
 */
namespace MELVAREX
{
    public class CSSkillEffectSummonDestory : CSSkillEffectBase
    {
        public override void ApplyBySkill(SkillInstParam skillInst, CSBattleUnit caster, CSBattleUnit target, CSPoint2D targetPos, CSCSkillStageDesc stageDesc)
        {
        }
    }
}

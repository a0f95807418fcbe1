/*
 * Sets simple state 1 on the skill target's state controller. This class has no buff path.
 */
namespace MELVAREX
{
    public class CSSkillEffectSiegeMode : CSSkillEffectBase
    {
        public override void ApplyBySkill(SkillInstParam skillInst, CSBattleUnit caster, CSBattleUnit target, CSPoint2D targetPos, CSCSkillStageDesc stageDesc)
        {
            target.StateCtrl.SetSimpleState(1);
        }
    }
}

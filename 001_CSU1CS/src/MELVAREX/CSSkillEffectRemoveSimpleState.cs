/*
 * Clears one simple state flag, given by the first param, from the target's state controller.
 */
namespace MELVAREX
{
    public class CSSkillEffectRemoveSimpleState : CSSkillEffectBase
    {
        public override void ApplyBySkill(SkillInstParam skillInst, CSBattleUnit caster, CSBattleUnit target, CSPoint2D targetPos, CSCSkillStageDesc stageDesc)
        {
            int flag = stageDesc.effect_param1;
            target.StateCtrl.RemoveSimpleState(flag, false);
        }

        public override void ApplyByBuff(CSBUCBuffInst buffInst, CSBattleUnit target, CSCBuffEffectDesc effectDesc)
        {
            int flag = effectDesc.param1;
            // The buff path skips a missing target or state controller without error. The skill
            // path has no such check.
            if (!((target == null) || (target.StateCtrl == null)))
            {
                target.StateCtrl.RemoveSimpleState(flag, false);
            }
        }
    }
}

/*
 * Clears every buff on the target, whether a skill stage or a buff triggers it.
 */
namespace MELVAREX
{
    public class CSSkillEffectBuffClear : CSSkillEffectBase
    {
        /// <summary>
        /// Returns -1 for a null target and 0 after clearing. Both callers ignore the result.
        /// </summary>
        private int ApplyEffect(CSBattleUnit target)
        {
            if (target == null)
            {
                return -1;
            }
            target.BuffCtrl.ClearBuff();
            return 0;
        }

        public override void ApplyBySkill(SkillInstParam skillInst, CSBattleUnit caster, CSBattleUnit target, CSPoint2D targetPos, CSCSkillStageDesc stageDesc)
        {
            this.ApplyEffect(target);
        }

        public override void ApplyByBuff(CSBUCBuffInst buffInst, CSBattleUnit target, CSCBuffEffectDesc effectDesc)
        {
            this.ApplyEffect(target);
        }
    }
}

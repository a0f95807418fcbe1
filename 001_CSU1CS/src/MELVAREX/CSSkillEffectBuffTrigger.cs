/*
 * Adds a buff to the target on behalf of a caster. Both entry points convert the configured
 * millisecond times to seconds. The buff path credits the root caster and the buff's trigger
 * skill.
 */
namespace MELVAREX
{
    using System;

    public class CSSkillEffectBuffTrigger : CSSkillEffectBase
    {
        private int ApplyEffect(CSBattleUnit caster, CSBattleUnit target, int skillID, int buffID, double time, int removeOnCasterDead, int addBuffLayer, int removeOnSkillBreak, double maxtime)
        {
            if (caster == null)
            {
                return -1;
            }
            double p = time;
            // A positive max time picks a random duration between time and maxtime, then rounds it
            // to a whole number. For example, time 2, maxtime 6 and a draw of 2500 give 2 + 0.25 *
            // 4 = 3.
            if (maxtime > 0.0)
            {
                double random = caster.csRamdom.GetDouble(0.0, 10000.0);
                p = time + ((random * 0.0001) * (maxtime - time));
                p = (int) Math.Floor((double) (p + 0.5));
            }
            addBuffLayer = (addBuffLayer > 0) ? addBuffLayer : 1;
            target.BuffCtrl.AddBuff(buffID, p, caster, caster.netID, skillID, addBuffLayer, removeOnCasterDead, removeOnSkillBreak);
            return 0;
        }

        public override void ApplyBySkill(SkillInstParam skillInst, CSBattleUnit caster, CSBattleUnit target, CSPoint2D targetPos, CSCSkillStageDesc stageDesc)
        {
            this.ApplyEffect(caster, target, skillInst.SkillID, stageDesc.effect_param1, ((double) stageDesc.effect_param2) * 0.001, stageDesc.effect_param3, stageDesc.effect_param4, stageDesc.effect_param5, ((double) stageDesc.effect_param6) * 0.001);
        }

        public override void ApplyByBuff(CSBUCBuffInst buffInst, CSBattleUnit target, CSCBuffEffectDesc effectDesc)
        {
            // If the root caster is not a CSBattleUnit, the cast yields null and ApplyEffect adds
            // nothing.
            this.ApplyEffect(buffInst.GetRootCaster() as CSBattleUnit, target, buffInst.GetTriggerSkillID(), effectDesc.param1, ((double) effectDesc.param2) * 0.001, effectDesc.param3, effectDesc.param4, effectDesc.param5, ((double) effectDesc.param6) * 0.001);
        }
    }
}

/*
 * Triggers a special state on a target for a configured time in milliseconds, unless an immunity
 * simple state or a unit filter blocks it. The buff path names the buff owner as the source, and
 * the skill path names the caster.
 */
namespace MELVAREX
{
    using System.Collections.Generic;

    public class CSSkillEffectSpecialState : CSSkillEffectBase
    {
        /// <summary>
        /// All instances share this map, which is filled once. State type 2 is blocked by simple
        /// state 6, and type 1 by simple state 7.
        /// </summary>
        private static Dictionary<int, int> specialStateImuneMap = new Dictionary<int, int>();

        static CSSkillEffectSpecialState()
        {
            specialStateImuneMap.Add(2, 6);
            specialStateImuneMap.Add(1, 7);
        }

        public override void ApplyByBuff(CSBUCBuffInst buffInst, CSBattleUnit target, CSCBuffEffectDesc effectDesc)
        {
            int imuneState = -1;
            int stateType = effectDesc.param1;
            int closeTime = effectDesc.param2;
            int p2 = effectDesc.param3;
            int buffFixFun = effectDesc.param4;
            int m = effectDesc.param5;
            // A missing key sets imuneState to 0 through the out parameter, replacing the -1, so
            // types without an entry skip the immunity check.
            specialStateImuneMap.TryGetValue(stateType, out imuneState);
            if ((imuneState <= 0) || !target.StateCtrl.HasSimpleState(imuneState))
            {
                // A filter of 0 accepts any target. Otherwise the target's unitFilter must share
                // at least one bit with it: filter 6 matches a unitFilter of 2 but not 1.
                if (p2 == 0)
                {
                    target.StateCtrl.TriggerSpecialState(stateType, ((double) closeTime) * 0.001, buffInst.GetOwner(), buffFixFun, m);
                }
                else if ((target.unitFilter & p2) != 0)
                {
                    target.StateCtrl.TriggerSpecialState(stateType, ((double) closeTime) * 0.001, buffInst.GetOwner(), buffFixFun, m);
                }
            }
        }

        public override void ApplyBySkill(SkillInstParam skillInst, CSBattleUnit caster, CSBattleUnit target, CSPoint2D targetPos, CSCSkillStageDesc stageDesc)
        {
            int imuneState = -1;
            int stateType = stageDesc.effect_param1;
            int closeTime = stageDesc.effect_param2;
            int p = stageDesc.effect_param3;
            int buffFixFun = stageDesc.effect_param4;
            int m = stageDesc.effect_param5;
            specialStateImuneMap.TryGetValue(stateType, out imuneState);
            // Uses the same immunity and filter rules as the buff path.
            if ((imuneState <= 0) || !target.StateCtrl.HasSimpleState(imuneState))
            {
                if (p == 0)
                {
                    target.StateCtrl.TriggerSpecialState(stateType, ((double) closeTime) * 0.001, caster, buffFixFun, m);
                }
                else if ((target.unitFilter & p) != 0)
                {
                    target.StateCtrl.TriggerSpecialState(stateType, ((double) closeTime) * 0.001, caster, buffFixFun, m);
                }
            }
        }

        public override void RemoveByBuff(CSBUCBuffInst buffInst, CSCBuffEffectDesc effectDesc)
        {
        }
    }
}

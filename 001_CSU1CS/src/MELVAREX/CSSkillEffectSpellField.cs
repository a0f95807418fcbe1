/*
 * Summons a spell field built from two summon ids at the target point. A fix function adjusts its
 * lifetime.
 */
namespace MELVAREX
{
    using System.Collections.Generic;

    public class CSSkillEffectSpellField : CSSkillEffectBase
    {
        public override void ApplyBySkill(SkillInstParam skillInst, CSBattleUnit caster, CSBattleUnit target, CSPoint2D targetPos, CSCSkillStageDesc stageDesc)
        {
            double per;
            double subPart;
            double lifeTime = ((double) stageDesc.effect_param1) * 0.001;
            int firstSummonId = stageDesc.effect_param2;
            int secondSummonId = stageDesc.effect_param3;
            CSPoint2D rotate = new CSPoint2D(0.0, 0.0);
            // The field faces the caster's current direction only when param4 is 0 or negative.
            // Otherwise it keeps the zero vector.
            if ((caster != null) && (stageDesc.effect_param4 <= 0))
            {
                rotate = caster.Movement.curDir;
            }
            int skillCondition = stageDesc.effect_param6;
            int buffFixFun = stageDesc.effect_param7;
            CSBUCFixFunctionService.RunFuncBySkillEffct(buffFixFun, skillInst.targetPos, caster, target, out subPart, out per);
            // Here per is a plain fraction: 10 seconds with per 0.2 and subPart 1 gives 10 * 1.2 +
            // 1 = 13.
            lifeTime = (lifeTime * (1.0 + per)) + subPart;
            List<int> summonIds = new List<int>();
            summonIds.Add(firstSummonId);
            summonIds.Add(secondSummonId);
            caster.SummonCtrl.SummonSpellField(summonIds, lifeTime, targetPos, rotate, stageDesc.effect_param5 <= 0, target.resID, skillInst.SkillID, skillCondition);
        }
    }
}

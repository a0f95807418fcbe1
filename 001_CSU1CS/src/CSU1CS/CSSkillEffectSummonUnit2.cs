/*
 * For a skill stage, summons the unit SID in effect_param1 at targetPos for the caster. The summon
 * is tagged with the skill ID, the duration and a live time computed by a fixed function.
 */
namespace CSU1CS
{
    public class CSSkillEffectSummonUnit2 : CSSkillEffectBase
    {
        public CSSkillEffectSummonUnit2()
            : base()
        { }

        public override void ApplyBySkill(CSBUCSkillInst skillInst, CSBattleUnit caster, CSBattleUnit target, CSPoint2D targetPos, CSCSkillStageDesc stageDesc)
        {
            int unitSid = stageDesc.effect_param1;  // 召唤的Sid
            int duration = stageDesc.effect_param2;
            int liveTimeFuncID = stageDesc.effect_param3;
            double liveTime = 0;
            // Only a positive duration runs function effect_param3 to produce liveTime; otherwise
            // liveTime stays 0. The second output is discarded. Summoning happens either way, with
            // effect_param4 > 0 passed as the flag.
            if (duration > 0)
            {
                double param2 = 0;
                CSBUCFixFunctionService.RunFuncBySkillEffct(liveTimeFuncID, skillInst, caster, target, out liveTime, out param2);
            }

            // 召唤单位
            caster.SummonCtrl.SummonBattleUnit(unitSid, targetPos, 0, 0, 0, 0, 0, new CSPoint2D(0, 0), skillInst.SkillID,
                duration, liveTime, 0, stageDesc.effect_param4 > 0, 0, 0);
        }

        public override void ApplyByBuff(CSBUCBuffInst buffInst, CSBattleUnit target, CSCBuffEffectDesc effectDesc)
        {
           
        }

        public override void RemoveByBuff(CSBUCBuffInst buffInst, CSCBuffEffectDesc effectDesc)
        {
           
        }
    }
}

/*
 * Changes one damage tag value on a unit by a flat amount or by a share of its current tag value.
 * Every case sends message 0x36. Skill and buff use share the same math and message, and
 * RemoveByBuff sends a zero delta for the tag to the buff owner.
 */
namespace CSU1CS
{
    using System.Runtime.CompilerServices;

    public class CSSkillEffectDamageTagAdd : CSSkillEffectBase
    {
        public override void ApplyByBuff(CSBUCBuffInst buffInst, CSBattleUnit target, CSCBuffEffectDesc effectDesc)
        {
            int key = effectDesc.param1;
            double p2 = effectDesc.param2;
            double p3 = effectDesc.param3;
            int buffFixFun = effectDesc.param4;
            // A positive fix function id adds a runtime flat part and percentage on top of param2
            // and param3.
            if (buffFixFun > 0)
            {
                double sub_part = 0.0;
                double per = 0.0;
                CSBUCFixFunctionService.RunFuncByBuffInst(buffFixFun, buffInst, target, out sub_part, out per);
                p2 += sub_part;
                p3 += per;
            }
            double delta = p2;
            // A nonzero percentage overrides the flat value. With tag value 40 and p3 2500, the
            // delta is 40 * 0.0001 * 2500 = 10.
            if (p3 != 0.0)
            {
                delta = target.LuaData.GetUnitDamageTag(key) * 0.0001 * p3;
            }
            target.SendMsg(0x36, CSBUCMsgParamDamageTagAdd.Alloc(key, delta, 0.0));
        }

        public override void ApplyBySkill(CSBUCSkillInst skillInst, CSBattleUnit caster, CSBattleUnit target, CSPoint2D targetPos, CSCSkillStageDesc stageDesc)
        {
            int key = stageDesc.effect_param1;
            double p2 = stageDesc.effect_param2;
            double p3 = stageDesc.effect_param3;
            int skillFixFun = stageDesc.effect_param4;
            if (skillFixFun > 0)
            {
                double sub_part = 0.0;
                double per = 0.0;
                // The fix function receives the skill instance's own target position, not the
                // targetPos argument.
                CSBUCFixFunctionService.RunFuncBySkillEffct(skillFixFun, skillInst.GetTargetPos(), caster, target, out sub_part, out per);
                p2 += sub_part;
                p3 += per;
            }
            double delta = p2;
            if (p3 != 0.0)
            {
                delta = target.LuaData.GetUnitDamageTag(key) * 0.0001 * p3;
            }
            target.SendMsg(0x36, CSBUCMsgParamDamageTagAdd.Alloc(key, delta, 0.0));
        }

        public override void RemoveByBuff(CSBUCBuffInst buffInst, CSCBuffEffectDesc effectDesc)
        {
            int key = effectDesc.param1;
            CSBattleObj owner = buffInst.GetOwner();
            if (owner != null)
            {
                owner.SendMsg(0x36, CSBUCMsgParamDamageTagAdd.Alloc(key, 0.0, 0.0));
            }
        }
    }
}

/*
 * Changes one unit attribute by a flat amount or by a share of the target's current value. Skill
 * use sends a plain add message (11). Buff use sends a temporary change message (12) tagged with
 * the buff id and layer, so RemoveByBuff can later withdraw it by id.
 */
namespace MELVAREX
{
    using System.Runtime.CompilerServices;

    public class CSSkillEffectAttrAdd : CSSkillEffectBase
    {
        public override void ApplyByBuff(CSBUCBuffInst buffInst, CSBattleUnit target, CSCBuffEffectDesc effectDesc)
        {
            int key = effectDesc.param1;
            double p2 = effectDesc.param2;
            double p3 = effectDesc.param3;
            int buffFixFun = effectDesc.param4;
            // A positive fix function id lets a runtime formula add to both the flat part and the
            // percentage before the delta is chosen.
            if (buffFixFun > 0)
            {
                double sub_part = 0.0;
                double per = 0.0;
                CSBUCFixFunctionService.RunFuncByBuffInst(buffFixFun, buffInst, target, out sub_part, out per);
                p2 += sub_part;
                p3 += per;
            }
            double delta = p2;
            // Any nonzero percentage replaces the flat part entirely. p3 is in ten-thousandths, so
            // attribute 200 with p3 500 gives 200 * 0.0001 * 500 = 10.
            if (p3 != 0.0)
            {
                delta = target.LuaData.GetUnitAttr(key) * 0.0001 * p3;
            }
            target.SendMsg(12, CSBUCMsgParamAttrChgTmp.Alloc(key, delta, buffInst.GetID(), buffInst.GetLayer(), false, 0.0));
        }

        public override void ApplyBySkill(SkillInstParam skillInst, CSBattleUnit caster, CSBattleUnit target, CSPoint2D targetPos, CSCSkillStageDesc stageDesc)
        {
            int key = stageDesc.effect_param1;
            double p2 = stageDesc.effect_param2;
            double p3 = stageDesc.effect_param3;
            int skillFixFun = stageDesc.effect_param4;
            if (skillFixFun > 0)
            {
                double sub_part = 0.0;
                double per = 0.0;
                CSBUCFixFunctionService.RunFuncBySkillEffct(skillFixFun, skillInst.targetPos, caster, target, out sub_part, out per);
                p2 += sub_part;
                p3 += per;
            }
            double delta = p2;
            if (p3 != 0.0)
            {
                delta = target.LuaData.GetUnitAttr(key) * 0.0001 * p3;
            }
            target.SendMsg(11, CSBUCMsgParamAttrAdd.Alloc(key, delta, 0.0));
        }

        public override void RemoveByBuff(CSBUCBuffInst buffInst, CSCBuffEffectDesc effectDesc)
        {
            int key = effectDesc.param1;
            CSBattleObj owner = buffInst.GetOwner();
            if (owner != null)
            {
                // Sends the same message code as apply, with zero delta and the remove flag set,
                // keyed by buff id. It is skipped if the owner is gone.
                owner.SendMsg(12, CSBUCMsgParamAttrChgTmp.Alloc(key, 0.0, buffInst.GetID(), 0, true, 0.0));
            }
        }
    }
}

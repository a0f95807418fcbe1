/*
 * Sends an attribute add message (code 11) to the target with a key and two integer amounts from
 * the first three params, in the same way for skill and buff use. Unlike the buff path of
 * CSSkillEffectAttrAdd, nothing here is tagged with a buff id.
 */
namespace MELVAREX
{
    using System.Runtime.CompilerServices;

    public class CSSkillEffectRecoverAttr : CSSkillEffectBase
    {
        public CSSkillEffectRecoverAttr()
        {
        }

        public override void ApplyByBuff(CSBUCBuffInst buffInst, CSBattleUnit target, CSCBuffEffectDesc effectDesc)
        {
            int param = effectDesc.param1;
            int param2 = effectDesc.param2;
            int param3 = effectDesc.param3;
            target.SendMsg(11, CSBUCMsgParamAttrAdd.Alloc(param, param2, param3));
        }

        public override void ApplyBySkill(SkillInstParam skillInst, CSBattleUnit caster, CSBattleUnit target, CSPoint2D targetPos, CSCSkillStageDesc stageDesc)
        {
            int key = stageDesc.effect_param1;
            int p2 = stageDesc.effect_param2;
            int p3 = stageDesc.effect_param3;
            target.SendMsg(11, CSBUCMsgParamAttrAdd.Alloc(key, p2, p3));
        }
    }
}

/*
 * Heals a unit by sending an ADD_HP attribute change scaled by the healer's ATTR_67 bonus. Skill
 * stages take the caster as the healer, and buffs take the root caster.
 */
namespace CSU1CS
{
    public class CSSkillEffectCure : CSSkillEffectBase
    {
        public CSSkillEffectCure()
            : base()
        { }

        public override void ApplyBySkill(CSBUCSkillInst skillInst, CSBattleUnit caster, CSBattleUnit target, CSPoint2D targetPos, CSCSkillStageDesc stageDesc)
        {
            // ATTR_67 counts in ten-thousandths: effect_param2 1000 with ATTR_67 2000 gives 1000 ×
            // 1.2 = 1200 HP, sent with effect_param3 as the armor type.
            double addedHP = stageDesc.effect_param2 * (1 + caster.AttrContainer.GetVal((int)UNIT_ATTR.ATTR_67) * 0.0001);  // 攻击附带恢复生命
            int armorType = stageDesc.effect_param3;
            target.SendMsg(UNIT_EVENT_NOTICE.UEN_ATTR_CHG, CSBUCMsgParamAttrAdd.Alloc((int)ATTR_TYPE.ADD_HP, addedHP, armorType));
        }

        public override void ApplyByBuff(CSBUCBuffInst buffInst, CSBattleUnit target, CSCBuffEffectDesc effectDesc)
        {
            // The bonus comes from the root caster rather than the owner, so the root caster's
            // ATTR_67 at apply time sets the amount.
            CSBattleObj pCaster = buffInst.GetRootCaster();
            double addedHP = effectDesc.param2 * (1 + pCaster.AttrContainer.GetVal((int)UNIT_ATTR.ATTR_67) * 0.0001);
            int armorType = effectDesc.param3;
            target.SendMsg(UNIT_EVENT_NOTICE.UEN_ATTR_CHG, CSBUCMsgParamAttrAdd.Alloc((int)ATTR_TYPE.ADD_HP, addedHP, armorType));
        }
    }
}

/*
 * Grants HP absorption through a buff. Apply sets the owner's absorb state and adds param1 to
 * ATTR_68; removal clears the state and sends the negated param1. The skill hook does nothing.
 */
namespace CSU1CS
{
    public class CSSkillEffectHPAbsorb : CSSkillEffectBase
    {
        public CSSkillEffectHPAbsorb()
            : base()
        { }

        public override void ApplyBySkill(CSBUCSkillInst skillInst, CSBattleUnit caster, CSBattleUnit target, CSPoint2D targetPos, CSCSkillStageDesc stageDesc)
        {

        }

        public override void ApplyByBuff(CSBUCBuffInst buffInst, CSBattleUnit target, CSCBuffEffectDesc effectDesc)
        {
            CSBattleUnit pOwner = buffInst.Owner as CSBattleUnit;
            pOwner.StateCtrl.SetSimpleState(STATE_TYPE.ST_HPABSORB); // 吸取

            // The same effectDesc has to reach removal, because the reversal sends -param1. A rate
            // of 300 adds 300 on apply and -300 on removal, netting zero.
            int rate = effectDesc.param1;
            pOwner.SendMsg(UNIT_EVENT_NOTICE.UEN_ATTR_CHG,
                CSBUCMsgParamAttrAdd.Alloc((int)UNIT_ATTR.ATTR_68, rate, 0));
        }

        /// <summary>
        /// Removal takes param1 back from ATTR_68 and assumes the owner is still a battle unit.
        /// </summary>
        public override void RemoveByBuff(CSBUCBuffInst buffInst, CSCBuffEffectDesc effectDesc)
        {
            CSBattleUnit pOwner = buffInst.Owner as CSBattleUnit;
            pOwner.StateCtrl.RemoveSimpleState(STATE_TYPE.ST_HPABSORB);

            pOwner.SendMsg(UNIT_EVENT_NOTICE.UEN_ATTR_CHG,
                CSBUCMsgParamAttrAdd.Alloc((int)UNIT_ATTR.ATTR_68, -effectDesc.param1, 0));
        }
    }
}

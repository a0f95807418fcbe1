/*
 * Puts the buff owner into fake-dead and invincible states and sends it toward a base position
 * chosen from its ATTR_52 value. Removing the buff clears both states and stops that movement. The
 * skill hook does nothing.
 */
namespace CSU1CS
{
    public class CSSkillEffectFakeDead : CSSkillEffectBase
    {
        public CSSkillEffectFakeDead()
            : base()
        { }

        public override void ApplyBySkill(CSBUCSkillInst skillInst, CSBattleUnit caster, CSBattleUnit target, CSPoint2D targetPos, CSCSkillStageDesc stageDesc)
        {
            
        }

        public override void ApplyByBuff(CSBUCBuffInst buffInst, CSBattleUnit target, CSCBuffEffectDesc effectDesc)
        {
            CSBattleUnit pOwner = buffInst.Owner as CSBattleUnit;
            CSStateCtrl pStateCtrl = pOwner.StateCtrl;

            pStateCtrl.SetSimpleState(STATE_TYPE.ST_FAKE_DEAD);
            pStateCtrl.SetSimpleState(STATE_TYPE.ST_INVINCIBLE);
            int idx = (int)pOwner.AttrContainer.GetVal((int)UNIT_ATTR.ATTR_52);
            // When param1 is 0, the index flips: ATTR_52 of 1 becomes 2 and 2 becomes 1, so the
            // owner heads to the other entry of s_enemyBasePos. Any other param1 uses ATTR_52 as
            // it is.
            if (effectDesc.param1 == 0)
            {
                idx = idx % 2 + 1;
            }
            // An index outside 1 to the array length, such as 0, moves nothing, but the two states
            // set above stay in place.
            if (idx > 0 && idx <= CSDataUtil.s_enemyBasePos.Length)
            {
                CSPoint2D pos = CSDataUtil.s_enemyBasePos[idx-1];
                pOwner.Movement.MoveToPos2(pos);
            }
        }

        public override void RemoveByBuff(CSBUCBuffInst buffInst, CSCBuffEffectDesc effectDesc)
        {
            CSBattleUnit pOwner = buffInst.Owner as CSBattleUnit;
            if (pOwner != null)
            {
                pOwner.StateCtrl.RemoveSimpleState(STATE_TYPE.ST_FAKE_DEAD);
                pOwner.StateCtrl.RemoveSimpleState(STATE_TYPE.ST_INVINCIBLE);
                pOwner.Movement.StopMoveToPos();
            }
        }
    }
}

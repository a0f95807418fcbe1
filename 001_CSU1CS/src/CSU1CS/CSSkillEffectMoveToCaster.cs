/*
 * On buff application, makes the target lock onto the buff caster and makes the owner walk a path
 * with a temporary move-speed change, after cancelling the owner's skills. Removal clears the
 * moving state and sends a second temporary change for the same buff.
 */
namespace CSU1CS
{
    public class CSSkillEffectMoveToCaster : CSSkillEffectBase
    {
        public CSSkillEffectMoveToCaster()
            : base()
        { }

        public override void ApplyBySkill(CSBUCSkillInst skillInst, CSBattleUnit caster, CSBattleUnit target, CSPoint2D targetPos, CSCSkillStageDesc stageDesc)
        {
          
        }

        public override void ApplyByBuff(CSBUCBuffInst buffInst, CSBattleUnit target, CSCBuffEffectDesc effectDesc)
        {
            // Locking uses param1 alongside the caster ID. The steps below act on the owner, which
            // can be a different unit from target.
            target.TargetLogic.LockTarget(buffInst.GetCasterID(), effectDesc.param1);

            CSBattleUnit pOwner = buffInst.GetOwner() as CSBattleUnit;
            pOwner.StateCtrl.SetSimpleState(STATE_TYPE.ST_MOVING);
            // The -50 speed change is keyed by the buff ID and layer. Removal sends the same ID
            // and layer with the flag set to true and a value of 0.
            pOwner.SendMsg(UNIT_EVENT_NOTICE.UEN_ATTR_CHGTMP,
                CSBUCMsgParamAttrChgTmp.Alloc((int)ATTR_TYPE.ADD_MOVE_SPEED, -50,
                    buffInst.GetID(), buffInst.GetLayer(), false, 0));
            pOwner.SkillInstPool.BreakAll();
            pOwner.Movement.MoveWithPath();
        }

        public override void RemoveByBuff(CSBUCBuffInst buffInst, CSCBuffEffectDesc effectDesc)
        {
            CSBattleUnit pOwner = buffInst.GetOwner() as CSBattleUnit;
            if (pOwner != null)
            {
                pOwner.StateCtrl.RemoveSimpleState(STATE_TYPE.ST_MOVING);
                pOwner.SendMsg(UNIT_EVENT_NOTICE.UEN_ATTR_CHGTMP,
                    CSBUCMsgParamAttrChgTmp.Alloc((int)ATTR_TYPE.ADD_MOVE_SPEED, 0,
                        buffInst.GetID(), buffInst.GetLayer(), true, 0));
            }
        }
    }
}

/*
 * For a skill stage, queues a fly-height change for the target with effect_param1, stores the jump
 * height and starts a jump at the current position. The buff hooks do nothing.
 */
namespace CSU1CS
{
    public class CSSkillEffectJumpUp : CSSkillEffectBase
    {
        public CSSkillEffectJumpUp()
            : base()
        { }

        public override void ApplyBySkill(CSBUCSkillInst skillInst, CSBattleUnit caster, CSBattleUnit target, CSPoint2D targetPos, CSCSkillStageDesc stageDesc)
        {
            target.EventQueue.LuaCSEID_CHANGE_FLY_HEIGHT(target.netID, stageDesc.effect_param1);
            // effect_param2 counts in thousandths, so 1500 stores 1.5; it is written before
            // JumpUpAtCurPos runs.
            target.SetVal((int)UNIT_ATTR.ATTR_24, stageDesc.effect_param2 / 1000.0);    // 跳跃高度
            target.Movement.JumpUpAtCurPos();   // 必须立刻发送状态同步，否则客户端会产生弹起的不好表现
        }

        public override void ApplyByBuff(CSBUCBuffInst buffInst, CSBattleUnit target, CSCBuffEffectDesc effectDesc)
        {
           
        }

        public override void RemoveByBuff(CSBUCBuffInst buffInst, CSCBuffEffectDesc effectDesc)
        {
            
        }
    }
}

/*
 * On buff application, queues a Lua dead-fly-ball event on the buff owner that carries the buff
 * caster's netID, so the event names both units. The skill hook and buff removal do nothing.
 */
namespace CSU1CS
{
    public class CSSkillEffectDeadFlyBall : CSSkillEffectBase
    {
        public CSSkillEffectDeadFlyBall()
            : base()
        { }

        public override void ApplyBySkill(CSBUCSkillInst skillInst, CSBattleUnit caster, CSBattleUnit target, CSPoint2D targetPos, CSCSkillStageDesc stageDesc)
        {
               
        }

        public override void ApplyByBuff(CSBUCBuffInst buffInst, CSBattleUnit target, CSCBuffEffectDesc effectDesc)
        {
            CSBattleObj pOwner = buffInst.Owner;
            CSBattleObj pCaster = buffInst.Caster;
            pOwner.EventQueue.LuaCSEID_DEAD_FLY_BALL(pCaster.netID);
        }

        public override void RemoveByBuff(CSBUCBuffInst buffInst, CSCBuffEffectDesc effectDesc)
        {
            
        }
    }
}

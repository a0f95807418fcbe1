/*
 * Drives the buff owner's health-bar Lua event: it sends 0 when the buff applies and 1 when the
 * buff is removed, so removal always sends the opposite value. The skill hook does nothing.
 */
namespace CSU1CS
{
    public class CSSkillEffectHideHealthBar : CSSkillEffectBase
    {
        public CSSkillEffectHideHealthBar()
            : base()
        { }

        public override void ApplyBySkill(CSBUCSkillInst skillInst, CSBattleUnit caster, CSBattleUnit target, CSPoint2D targetPos, CSCSkillStageDesc stageDesc)
        {

        }

        public override void ApplyByBuff(CSBUCBuffInst buffInst, CSBattleUnit target, CSCBuffEffectDesc effectDesc)
        {
            buffInst.Owner.EventQueue.LuaCSEID_HIDE_HEALTH_BAR(0);
        }

        public override void RemoveByBuff(CSBUCBuffInst buffInst, CSCBuffEffectDesc effectDesc)
        {
            buffInst.Owner.EventQueue.LuaCSEID_HIDE_HEALTH_BAR(1);
        }
    }
}

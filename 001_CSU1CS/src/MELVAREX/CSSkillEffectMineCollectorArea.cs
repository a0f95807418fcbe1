/*
 * Passes the skill application to a Lua event with the target's net id, the target point, the
 * stage id and the skill instance index.
 */
namespace MELVAREX
{
    public class CSSkillEffectMineCollectorArea : CSSkillEffectBase
    {
        public override void ApplyBySkill(SkillInstParam skillInst, CSBattleUnit caster, CSBattleUnit target, CSPoint2D targetPos, CSCSkillStageDesc stageDesc)
        {
            caster.EventQueue.LuaSkillEffApplyBySkill(target.netID, targetPos.x, targetPos.y, stageDesc.id, skillInst.SkillInstIdx);
        }
    }
}

/*
 * Removes the target from the manager's cell partition by net id. The skill path reaches the
 * partition through the caster's manager, and the buff path through the target's.
 */
namespace MELVAREX
{
    public class CSSkillEffectDisapear : CSSkillEffectBase
    {
        public override void ApplyBySkill(SkillInstParam skillInst, CSBattleUnit caster, CSBattleUnit target, CSPoint2D targetPos, CSCSkillStageDesc stageDesc)
        {
            caster.mgr.cellpartition.RemoveUnit(target.netID);
        }

        public override void ApplyByBuff(CSBUCBuffInst buffInst, CSBattleUnit target, CSCBuffEffectDesc effectDesc)
        {
            target.mgr.cellpartition.RemoveUnit(target.netID);
        }
    }
}

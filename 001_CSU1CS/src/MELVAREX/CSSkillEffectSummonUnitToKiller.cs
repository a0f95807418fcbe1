/*
 * Summons a unit at the target point for the commander of the player index stored in the caster's
 * attribute 60. Nothing happens if no commander is found.
 */
namespace MELVAREX
{
    public class CSSkillEffectSummonUnitToKiller : CSSkillEffectBase
    {
        public override void ApplyBySkill(SkillInstParam skillInst, CSBattleUnit caster, CSBattleUnit target, CSPoint2D targetPos, CSCSkillStageDesc stageDesc)
        {
            int key = (int) caster.AttrContainer.GetVal(60);
            CSBattleUnit commanderUnitByPlayerIdx = caster.mgr.GetCommanderUnitByPlayerIdx(key);
            if (commanderUnitByPlayerIdx != null)
            {
                // The summon is credited to the current skill id and carries no attribute value
                // and no facing.
                commanderUnitByPlayerIdx.SummonCtrl.SummonBattleUnit(stageDesc.effect_param1, targetPos, stageDesc.effect_param2, stageDesc.effect_param3, 0, 0.0, 0.0, new CSPoint2D(0.0, 0.0), skillInst.SkillID, 0, 0.0, 0.0, false, 0, caster.netID);
            }
        }
    }
}

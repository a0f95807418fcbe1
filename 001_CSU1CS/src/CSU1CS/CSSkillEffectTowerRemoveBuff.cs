/*
 * For a skill stage, removes layers of a buff from one tower of the caster's team, found in
 * battleLuaData by team and effect_param1. A missing or dead tower is skipped. The buff hooks do
 * nothing.
 */
namespace CSU1CS
{
    public class CSSkillEffectTowerRemoveBuff : CSSkillEffectBase
    {
        public CSSkillEffectTowerRemoveBuff()
            : base()
        { }

        public override void ApplyBySkill(CSBUCSkillInst skillInst, CSBattleUnit caster, CSBattleUnit target, CSPoint2D targetPos, CSCSkillStageDesc stageDesc)
        {
            int towerIdx = stageDesc.effect_param1;
            int buffSid = stageDesc.effect_param2;
            // The layer comes from effect_param5, with 0 or less treated as 1; effect_param2 gives
            // the buff SID.
            int layer = stageDesc.effect_param5;
            if (layer <= 0)
            {
                layer = 1;
            }

            int globalSid = (caster.GetTeamIdx() - 1) * 3 + towerIdx;

            int towerID = (int)caster.mgr.battleLuaData.GetMiscVal(3 + globalSid - 1);

            CSBattleUnit pTowerUnit = caster.mgr.GetUnitByID(towerID);
            if (pTowerUnit != null && !pTowerUnit.StateCtrl.HasState(STATE_TYPE.ST_IS_DEAD))
            {
                pTowerUnit.BuffCtrl.RemoveBuff(buffSid, layer);
            }
        }

        public override void ApplyByBuff(CSBUCBuffInst buffInst, CSBattleUnit target, CSCBuffEffectDesc effectDesc)
        {

        }

        public override void RemoveByBuff(CSBUCBuffInst buffInst, CSCBuffEffectDesc effectDesc)
        {

        }
    }
}

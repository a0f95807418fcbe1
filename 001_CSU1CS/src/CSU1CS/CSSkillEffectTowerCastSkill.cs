/*
 * Makes a tower of the acting unit's team trigger the AI skill in param2. The skill stage uses the
 * caster's team and the buff uses the owner's team. The tower ID comes from battleLuaData by team
 * and param1, and a missing or dead tower gets nothing. Buff removal does nothing.
 */
namespace CSU1CS
{
    public class CSSkillEffectTowerCastSkill : CSSkillEffectBase
    {
        public CSSkillEffectTowerCastSkill()
            : base()
        { }

        public override void ApplyBySkill(CSBUCSkillInst skillInst, CSBattleUnit caster, CSBattleUnit target, CSPoint2D targetPos, CSCSkillStageDesc stageDesc)
        {
            int towerIdx = stageDesc.effect_param1;
            int towerSkillID = stageDesc.effect_param2;

            // Team 1 with towerIdx 3 gives globalSid 3 and misc index 5; ApplyByBuff uses the same
            // formula with the owner's team.
            int globalSid = (caster.GetTeamIdx() - 1) * 3 + towerIdx;

            int towerID = (int)caster.mgr.battleLuaData.GetMiscVal(3 + globalSid - 1);

            CSBattleUnit pTowerUnit = caster.mgr.GetUnitByID(towerID);
            if (pTowerUnit != null && !pTowerUnit.StateCtrl.HasState(STATE_TYPE.ST_IS_DEAD))
            {
                pTowerUnit.SkillInstPool.NoticeTriggerAISkill(towerSkillID);
            }
        }

        public override void ApplyByBuff(CSBUCBuffInst buffInst, CSBattleUnit target, CSCBuffEffectDesc effectDesc)
        {
            int towerIdx = effectDesc.param1;
            int towerSkillID = effectDesc.param2;

            CSBattleUnit pOwner = buffInst.GetOwner() as CSBattleUnit;
            // A buff owner that is not a battle unit ends the call before any lookup.
            if(pOwner == null)
            {
                return;
            }

            int globalSid = (pOwner.GetTeamIdx() - 1) * 3 + towerIdx;
            int towerID = (int)pOwner.mgr.battleLuaData.GetMiscVal(3 + globalSid - 1);

            CSBattleUnit pTowerUnit = pOwner.mgr.GetUnitByID(towerID);
            if (pTowerUnit != null && !pTowerUnit.StateCtrl.HasState(STATE_TYPE.ST_IS_DEAD))
            {
                pTowerUnit.SkillInstPool.NoticeTriggerAISkill(towerSkillID);
            }
        }

        public override void RemoveByBuff(CSBUCBuffInst buffInst, CSCBuffEffectDesc effectDesc)
        {

        }
    }
}

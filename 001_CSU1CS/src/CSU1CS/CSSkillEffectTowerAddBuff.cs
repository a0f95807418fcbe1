/*
 * For a skill stage, finds one tower of the caster's team through battleLuaData. If that tower is
 * alive, it adds a buff to it with the time, friend flag and layer taken from the stage.
 */
namespace CSU1CS
{
    public class CSSkillEffectTowerAddBuff : CSSkillEffectBase
    {
        public CSSkillEffectTowerAddBuff()
            : base()
        { }

        public override void ApplyBySkill(CSBUCSkillInst skillInst, CSBattleUnit caster, CSBattleUnit target, CSPoint2D targetPos, CSCSkillStageDesc stageDesc)
        {
            int towerIdx = stageDesc.effect_param1;
            int buffSid = stageDesc.effect_param2;
            // effect_param3 counts in thousandths, so 2500 gives 2.5 seconds of buff time; a layer
            // of 0 or less becomes 1.
            double buffTime = stageDesc.effect_param3 * 0.001;
            int isFriend = stageDesc.effect_param4;
            int layer = stageDesc.effect_param5;
            if (layer <= 0)
            {
                layer = 1;
            }
            
            // Team 2 with towerIdx 1 gives globalSid 4 and misc index 6. A missing or dead tower
            // skips the buff, and the tower is passed as its own caster.
            int globalSid = (caster.GetTeamIdx() - 1) * 3 + towerIdx;
            int towerID = (int)caster.mgr.battleLuaData.GetMiscVal(3 + globalSid - 1);
            CSBattleUnit pTowerUnit = caster.mgr.GetUnitByID(towerID);
            if (pTowerUnit != null && !pTowerUnit.StateCtrl.HasState(STATE_TYPE.ST_IS_DEAD))
            {
                pTowerUnit.BuffCtrl.AddBuff(buffSid, buffTime, pTowerUnit,
                    pTowerUnit.netID, -1, layer, isFriend, 0);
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

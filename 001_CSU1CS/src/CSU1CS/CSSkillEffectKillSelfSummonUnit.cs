/*
 * For a skill stage, asks the target's summon controller to destroy by the unit SID in
 * effect_param1. The target's summons are the ones affected, not the caster's. The buff hooks do
 * nothing.
 */
namespace CSU1CS
{
    public class CSSkillEffectKillSelfSummonUnit : CSSkillEffectBase
    {
        public CSSkillEffectKillSelfSummonUnit()
            : base()
        { }

        public override void ApplyBySkill(CSBUCSkillInst skillInst, CSBattleUnit caster, CSBattleUnit target, CSPoint2D targetPos, CSCSkillStageDesc stageDesc)
        {
            int unitSID = stageDesc.effect_param1;
            target.SummonCtrl.DestroyBattleUnit(unitSID);
        }

        public override void ApplyByBuff(CSBUCBuffInst buffInst, CSBattleUnit target, CSCBuffEffectDesc effectDesc)
        {
           
        }

        public override void RemoveByBuff(CSBUCBuffInst buffInst, CSCBuffEffectDesc effectDesc)
        {
            
        }
    }
}

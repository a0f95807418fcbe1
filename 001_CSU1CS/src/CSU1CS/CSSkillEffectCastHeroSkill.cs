/*
 * Looks up the running skill's ID in the commander skill table. When an entry exists, it queues a
 * Lua hero-skill cast for the caster's player with that entry's outbuilding_id; an unknown ID
 * queues nothing.
 */
namespace CSU1CS
{
    public class CSSkillEffectCastHeroSkill : CSSkillEffectBase
    {
        public CSSkillEffectCastHeroSkill()
            : base()
        { }

        public override void ApplyBySkill(CSBUCSkillInst skillInst, CSBattleUnit caster, CSBattleUnit target, CSPoint2D targetPos, CSCSkillStageDesc stageDesc)
        {
            int casterSkillID = skillInst.GetSkillID();
    
            CSCCommnanderSkillSDesc skillSDesc = CSCGameDB.GetInstance().GetCommanderSkillSDesc(casterSkillID);
            if (skillSDesc != null)
            {
                caster.EventQueue.LuaCastHeroSkill(caster.playerIdx, skillSDesc.outbuilding_id);
            }
        }
    }
}

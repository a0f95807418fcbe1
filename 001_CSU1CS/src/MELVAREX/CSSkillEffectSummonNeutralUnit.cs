/*
 * Summons a neutral unit at the target point through the caster's summon controller. It passes a
 * summon id, a buff id, a display bucket type and the caster's net id.
 */
namespace MELVAREX
{
    public class CSSkillEffectSummonNeutralUnit : CSSkillEffectBase
    {
        public CSSkillEffectSummonNeutralUnit()
        {
        }

        public override void ApplyBySkill(SkillInstParam skillInst, CSBattleUnit caster, CSBattleUnit target, CSPoint2D targetPos, CSCSkillStageDesc stageDesc)
        {
            int musicSummonId = stageDesc.effect_param1;
            int buffID = stageDesc.effect_param2;
            int skillDisplayBucketType = stageDesc.effect_param3;
            caster.SummonCtrl.SummonNeutralUnit(musicSummonId, targetPos, buffID, skillDisplayBucketType, caster.netID);
        }
    }
}

/*
 * Stops a skill mapping whose id is in the first param, on the caster for skill use and on the
 * target for buff use. An id of 0 is ignored in both paths.
 */
namespace MELVAREX
{
    public class CSSkillEffectSkillMappingRemove : CSSkillEffectBase
    {
        public override void ApplyBySkill(SkillInstParam skillInst, CSBattleUnit caster, CSBattleUnit target, CSPoint2D targetPos, CSCSkillStageDesc stageDesc)
        {
            int skillMappingId = stageDesc.effect_param1;
            if (skillMappingId != 0)
            {
                // The skill path ignores the target argument and acts on the caster.
                caster.SkillInstPool.SkillMappingStop(skillMappingId);
            }
        }

        public override void ApplyByBuff(CSBUCBuffInst buffInst, CSBattleUnit target, CSCBuffEffectDesc effectDesc)
        {
            int skillMappingId = effectDesc.param1;
            if (skillMappingId != 0)
            {
                target.SkillInstPool.SkillMappingStop(skillMappingId);
            }
        }
    }
}

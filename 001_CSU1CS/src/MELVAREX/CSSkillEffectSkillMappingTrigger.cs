/*
 * Starts a skill mapping between two ids from the first two params, on the caster for skill use
 * and on the target for buff use. A zero in either id does nothing.
 */
namespace MELVAREX
{
    public class CSSkillEffectSkillMappingTrigger : CSSkillEffectBase
    {
        public override void ApplyBySkill(SkillInstParam skillInst, CSBattleUnit caster, CSBattleUnit target, CSPoint2D targetPos, CSCSkillStageDesc stageDesc)
        {
            int p1 = stageDesc.effect_param1;
            int p = stageDesc.effect_param2;
            if ((p1 != 0) && (p != 0))
            {
                caster.SkillInstPool.SkillMappingStart(p1, p);
            }
        }

        public override void ApplyByBuff(CSBUCBuffInst buffInst, CSBattleUnit target, CSCBuffEffectDesc effectDesc)
        {
            int p1 = effectDesc.param1;
            int p = effectDesc.param2;
            int layer = effectDesc.param3;
            if (((p1 != 0) && (p != 0)) && (layer != 0))
            {
                // A buff needs at least param3 layers. With layer 3, a buff at 2 layers does
                // nothing and one at 3 starts the mapping.
                if (buffInst.GetLayer() >= layer)
                {
                    target.SkillInstPool.SkillMappingStart(p1, p);
                }
            }
        }
    }
}

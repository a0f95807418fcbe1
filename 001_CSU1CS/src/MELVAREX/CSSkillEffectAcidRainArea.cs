/*
 * Every entry point of this effect only logs an error marking it deprecated. Putting it on a skill
 * or buff, or removing it, changes no game state.
 */
namespace MELVAREX
{
    public class CSSkillEffectAcidRainArea : CSSkillEffectBase
    {
        public override void ApplyByBuff(CSBUCBuffInst buffInst, CSBattleUnit target, CSCBuffEffectDesc effectDesc)
        {
            WELLANOLogBase.LogErr("effect is deprecated");
        }

        public override void ApplyBySkill(SkillInstParam skillInst, CSBattleUnit caster, CSBattleUnit target, CSPoint2D targetPos, CSCSkillStageDesc stageDesc)
        {
            WELLANOLogBase.LogErr("effect is deprecated");
        }

        public override void RemoveByBuff(CSBUCBuffInst buffInst, CSCBuffEffectDesc effectDesc)
        {
            WELLANOLogBase.LogErr("effect is deprecated");
        }
    }
}

/*
 * Removes layers of one buff id from the target. The buff id and the layer count come from the
 * first two params of the skill stage or the buff effect.
 */
namespace MELVAREX
{
    public class CSSkillEffectBuffRemove : CSSkillEffectBase
    {
        private int ApplyEffect(CSBattleObj caster, CSBattleUnit target, int skillID, int buffID, int removeBuffLayer)
        {
            if (target == null)
            {
                return -1;
            }
            // Zero or negative counts default to one layer, so an unset param still removes a
            // single layer.
            removeBuffLayer = (removeBuffLayer > 0) ? removeBuffLayer : 1;
            target.BuffCtrl.RemoveBuff(buffID, removeBuffLayer);
            return 0;
        }

        public override void ApplyBySkill(SkillInstParam skillInst, CSBattleUnit caster, CSBattleUnit target, CSPoint2D targetPos, CSCSkillStageDesc stageDesc)
        {
            this.ApplyEffect(caster, target, skillInst.SkillID, stageDesc.effect_param1, stageDesc.effect_param2);
        }

        public override void ApplyByBuff(CSBUCBuffInst buffInst, CSBattleUnit target, CSCBuffEffectDesc effectDesc)
        {
            this.ApplyEffect(buffInst.GetOwner(), target, 0, effectDesc.param1, effectDesc.param2);
        }
    }
}

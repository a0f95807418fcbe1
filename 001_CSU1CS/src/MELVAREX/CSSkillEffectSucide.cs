namespace MELVAREX
{
    /// <summary>
    /// Makes the target self-destruct after writing a player index into attribute 60.
    /// CSSkillEffectSummonUnitToKiller reads that same attribute.
    /// </summary>
    public class CSSkillEffectSucide : CSSkillEffectBase
    {
        public override void ApplyByBuff(CSBUCBuffInst buffInst, CSBattleUnit target, CSCBuffEffectDesc effectDesc)
        {
            int num = effectDesc.param1;
            int num2 = effectDesc.param2;
            // Attribute 60 is set before Sucide so that the player index is in place when the unit
            // dies.
            target.AttrContainer.SetVal(60, buffInst.GetPlayerIdx());
            target.Sucide(num, num2, buffInst.GetTriggerSkillID());
        }

        public override void ApplyBySkill(SkillInstParam skillInst, CSBattleUnit caster, CSBattleUnit target, CSPoint2D targetPos, CSCSkillStageDesc stageDesc)
        {
            int num = stageDesc.effect_param1;
            int num2 = stageDesc.effect_param2;
            // On the skill path the index comes from the caster's attribute 0x53.
            target.AttrContainer.SetVal(60, (int) caster.AttrContainer.GetVal(0x53));
            target.Sucide(num, num2, skillInst.SkillID);
        }

        public override void RemoveByBuff(CSBUCBuffInst buffInst, CSCBuffEffectDesc effectDesc)
        {
        }
    }
}

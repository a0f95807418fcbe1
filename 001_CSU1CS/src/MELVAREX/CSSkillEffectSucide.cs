/*
 * Makes the target self-destruct with an explode resource and an action id. It first writes a
 * player index into the target's attribute 60.
 */
namespace MELVAREX
{
    public class CSSkillEffectSucide : CSSkillEffectBase
    {
        public override void ApplyByBuff(CSBUCBuffInst buffInst, CSBattleUnit target, CSCBuffEffectDesc effectDesc)
        {
            int explodeResID = effectDesc.param1;
            int action_id = effectDesc.param2;
            // CSSkillEffectSummonUnitToKiller reads attribute 60 back as a player index to find a
            // commander. Skill use copies this value from the caster's attribute 0x53.
            target.AttrContainer.SetVal(60, buffInst.GetPlayerIdx());
            target.Sucide(explodeResID, action_id, buffInst.GetTriggerSkillID());
        }

        public override void ApplyBySkill(SkillInstParam skillInst, CSBattleUnit caster, CSBattleUnit target, CSPoint2D targetPos, CSCSkillStageDesc stageDesc)
        {
            int explodeResID = stageDesc.effect_param1;
            int action_id = stageDesc.effect_param2;
            target.AttrContainer.SetVal(60, (int) caster.AttrContainer.GetVal(0x53));
            target.Sucide(explodeResID, action_id, skillInst.SkillID);
        }

        public override void RemoveByBuff(CSBUCBuffInst buffInst, CSCBuffEffectDesc effectDesc)
        {
        }
    }
}

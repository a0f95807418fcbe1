/*
 * Gives the target a shield through message 14, tagged with the buff id. Only the buff path acts,
 * and the skill path is empty.
 */
namespace MELVAREX
{
    public class CSSkillEffectShieldAdd : CSSkillEffectBase
    {
        public override void ApplyByBuff(CSBUCBuffInst buffInst, CSBattleUnit target, CSCBuffEffectDesc effectDesc)
        {
            int param = effectDesc.param1;
            int param2 = effectDesc.param2;
            int param3 = effectDesc.param3;
            int param4 = effectDesc.param4;
            // The shield is added only while attribute 0x36 is strictly greater than param4.
            if (target.LuaData.GetUnitAttr(0x36) > param4)
            {
                target.SendMsg(14, CSBUCMsgParamShieldAdd.Alloc(buffInst.GetID(), param, param2, param3));
            }
        }

        public override void ApplyBySkill(SkillInstParam skillInst, CSBattleUnit caster, CSBattleUnit target, CSPoint2D targetPos, CSCSkillStageDesc stageDesc)
        {
        }
    }
}

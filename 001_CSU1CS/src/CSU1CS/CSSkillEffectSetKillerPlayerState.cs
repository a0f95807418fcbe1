/*
 * Sends a player-state event for the caster's player index with the stage's eight effect params
 * and a final argument of 0. Buff application and removal do nothing; the team variant differs
 * only in passing 1 as that last argument.
 */
namespace CSU1CS
{
    public class CSSkillEffectSetKillerPlayerState : CSSkillEffectBase
    {
        public CSSkillEffectSetKillerPlayerState()
        {
        }

        public override void ApplyBySkill(CSBUCSkillInst skillInst, CSBattleUnit caster, CSBattleUnit target, CSPoint2D targetPos, CSCSkillStageDesc stageDesc)
        {
            int removeList = stageDesc.effect_param1;
            int num = stageDesc.effect_param2;
            // The player index is read as an attribute value and truncated to int before it is
            // passed on.
            int masderPlayerIdx = (int)caster.AttrContainer.GetVal(AttrType.ATTR_PLAYER_IDX);
            caster.EventQueue.LuaSkillEffectSetPlayerState(masderPlayerIdx, removeList, num,
                stageDesc.effect_param3, stageDesc.effect_param4, stageDesc.effect_param5, stageDesc.effect_param6, stageDesc.effect_param7, stageDesc.effect_param8, 0);
        }

        public override void ApplyByBuff(CSBUCBuffInst buffInst, CSBattleUnit target, CSCBuffEffectDesc effectDesc)
        {
        }

        public override void RemoveByBuff(CSBUCBuffInst buffInst, CSCBuffEffectDesc effectDesc)
        {
        }
	}
}

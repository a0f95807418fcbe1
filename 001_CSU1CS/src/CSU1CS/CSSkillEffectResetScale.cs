/*
 * Queues a Lua scale reset for the target, with the x scale from param1 and a time from param2,
 * from either a skill stage or a buff. Buff removal does nothing.
 */
namespace CSU1CS
{
    public class CSSkillEffectResetScale : CSSkillEffectBase
    {
        public CSSkillEffectResetScale()
            : base()
        { }

        public override void ApplyBySkill(CSBUCSkillInst skillInst, CSBattleUnit caster, CSBattleUnit target, CSPoint2D targetPos, CSCSkillStageDesc stageDesc)
        {
            int x_scale = stageDesc.effect_param1;
            int time = stageDesc.effect_param2;
            // A time of 0 is replaced by 1, so param2 0 sends 1 and param2 300 sends 300. Negative
            // times pass through unchanged.
            if (stageDesc.effect_param2 == 0)
                time = 1;
            target.EventQueue.LuaCSEID_RESET_OBJ_SCALE(target.netID, x_scale, time);
        }

        public override void ApplyByBuff(CSBUCBuffInst buffInst, CSBattleUnit target, CSCBuffEffectDesc effectDesc)
        {
            CSBattleObj pOwner = buffInst.Owner;
            int x_scale = effectDesc.param1;
            int time = effectDesc.param2;
            if (effectDesc.param2 == 0)
                time = 1;
            target.EventQueue.LuaCSEID_RESET_OBJ_SCALE(target.netID, x_scale, time);
        }

        public override void RemoveByBuff(CSBUCBuffInst buffInst, CSCBuffEffectDesc effectDesc)
        {

        }
    }
}

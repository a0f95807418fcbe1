/*
 * Queues a Lua scale change for a unit, with x scale, y scale and time taken from the first three
 * parameters, for either skills or buffs. Buff removal queues nothing, so no reverse change is
 * sent.
 */
namespace CSU1CS
{
    public class CSSkillEffectSetScale : CSSkillEffectBase
    {
        public CSSkillEffectSetScale()
            : base()
        { }

        public override void ApplyBySkill(CSBUCSkillInst skillInst, CSBattleUnit caster, CSBattleUnit target, CSPoint2D targetPos, CSCSkillStageDesc stageDesc)
        {
            int x_scale = stageDesc.effect_param1;  // x轴缩放比例
            int y_scale = stageDesc.effect_param2;  // y轴缩放比例
            int time = stageDesc.effect_param3;   // 变化时间
            // A time of 0 becomes 1, so a row with zero time still sends a positive time.
            if (time == 0)
                time = 1;
            target.EventQueue.LuaCSEID_SET_OBJ_SCALE(target.netID, x_scale, y_scale, time);
        }

        public override void ApplyByBuff(CSBUCBuffInst buffInst, CSBattleUnit target, CSCBuffEffectDesc effectDesc)
        {
            CSBattleUnit pOwner = buffInst.GetOwner() as CSBattleUnit;
            if (pOwner != null)
            {
                int x_scale = effectDesc.param1;  // x轴缩放比例
                int y_scale = effectDesc.param2;  // y轴缩放比例
                int time = effectDesc.param3;   // 变化时间
                if (effectDesc.param3 == 0)
                    time = 1;
                // The event goes on the owner's queue but names target.netID. It is skipped when
                // the owner is not a battle unit.
                pOwner.EventQueue.LuaCSEID_SET_OBJ_SCALE(target.netID, x_scale, y_scale, time);
            }
        }

        public override void RemoveByBuff(CSBUCBuffInst buffInst, CSCBuffEffectDesc effectDesc)
        {

        }
    }
}

/*
 * Queues a Lua visibility change on the target with an object ID and a visible value. These come
 * from effect_param1 and 2 for skills, or param1 and 2 for buffs. Buff removal sends no reverse
 * change, so the last queued value stands.
 */
namespace CSU1CS
{
    public class CSSkillEffectSetU3dObjVisible : CSSkillEffectBase
    {
        public CSSkillEffectSetU3dObjVisible()
            : base()
        { }

        public override void ApplyBySkill(CSBUCSkillInst skillInst, CSBattleUnit caster, CSBattleUnit target, CSPoint2D targetPos, CSCSkillStageDesc stageDesc)
        {
            int objID = stageDesc.effect_param1;
            int visible = stageDesc.effect_param2;
            target.EventQueue.LuaCSEID_SET_OBJ_VISIBLE(objID, visible);
        }

        public override void ApplyByBuff(CSBUCBuffInst buffInst, CSBattleUnit target, CSCBuffEffectDesc effectDesc)
        {
            int objID = effectDesc.param1;
            int visible = effectDesc.param2;
            target.EventQueue.LuaCSEID_SET_OBJ_VISIBLE(objID, visible);
        }

        public override void RemoveByBuff(CSBUCBuffInst buffInst, CSCBuffEffectDesc effectDesc)
        {
           
        }
    }
}

/*
 * Forwards param1 to the target's event queue as its invisible material index. Skill and buff
 * paths send the same event, and ending the buff sends nothing, so the index is not put back.
 */
namespace CSU1CS
{

    public class CSSkillEffectSetInvisibleMatIndex : CSSkillEffectBase
    {

        public CSSkillEffectSetInvisibleMatIndex()
        {
        }

        public override void ApplyBySkill(CSBUCSkillInst skillInst, CSBattleUnit caster, CSBattleUnit target, CSPoint2D targetPos, CSCSkillStageDesc stageDesc)
        {
            target.EventQueue.LuaCSEID_SET_INVISIBLE_MAT_INDEX(stageDesc.effect_param1);
        }

        public override void ApplyByBuff(CSBUCBuffInst buffInst, CSBattleUnit target, CSCBuffEffectDesc effectDesc)
        {
            target.EventQueue.LuaCSEID_SET_INVISIBLE_MAT_INDEX(effectDesc.param1);
        }

        public override void RemoveByBuff(CSBUCBuffInst buffInst, CSCBuffEffectDesc effectDesc)
        {
        }
	}
}

/*
 * For a skill stage, queues a Lua born-position update for the target's player index at
 * targetPos's x and y. The target decides which player and the stage decides where; the buff hooks
 * do nothing.
 */
namespace CSU1CS
{
    public class CSSkillEffectSetBornPos : CSSkillEffectBase
    {
        public CSSkillEffectSetBornPos()
            : base()
        { }

        public override void ApplyBySkill(CSBUCSkillInst skillInst, CSBattleUnit caster, CSBattleUnit target, CSPoint2D targetPos, CSCSkillStageDesc stageDesc)
        {
            int idx = target.GetPlayerIdx();
            target.EventQueue.LuaClientBornPos(idx, targetPos.x, targetPos.y);
        }

        public override void ApplyByBuff(CSBUCBuffInst buffInst, CSBattleUnit target, CSCBuffEffectDesc effectDesc)
        {

        }

        public override void RemoveByBuff(CSBUCBuffInst buffInst, CSCBuffEffectDesc effectDesc)
        {

        }
    }
}

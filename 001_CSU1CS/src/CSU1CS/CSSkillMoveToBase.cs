/*
 * Sends a unit toward an entry of s_enemyBasePos picked from its ATTR_52 value, from either a
 * skill stage or a buff. Both paths read and move the target, and buff removal does nothing.
 */
namespace CSU1CS
{
    public class CSSkillMoveToBase : CSSkillEffectBase
    {
        public CSSkillMoveToBase()
            : base()
        { }

        public override void ApplyBySkill(CSBUCSkillInst skillInst, CSBattleUnit caster, CSBattleUnit target, CSPoint2D targetPos, CSCSkillStageDesc stageDesc)
        {
            int idx = (int)target.AttrContainer.GetVal((int)UNIT_ATTR.ATTR_52) % 2 + 1;  // 阵营
            // ATTR_52 of 1 gives index 2, 2 gives 1 and 0 gives 1. A negative value such as -1
            // gives 0, fails this check and moves nothing.
            if (idx > 0 && idx <= CSDataUtil.s_enemyBasePos.Length)
            {
                CSPoint2D pos = CSDataUtil.s_enemyBasePos[idx - 1];
                target.Movement.MoveToPos(pos);
            }
        }

        public override void ApplyByBuff(CSBUCBuffInst buffInst, CSBattleUnit target, CSCBuffEffectDesc effectDesc)
        {
            CSBattleUnit pOwner = buffInst.Owner as CSBattleUnit;
            int idx = (int)target.AttrContainer.GetVal((int)UNIT_ATTR.ATTR_52) % 2 + 1;  // 阵营
            if (idx > 0 && idx <= CSDataUtil.s_enemyBasePos.Length)
            {
                CSPoint2D pos = CSDataUtil.s_enemyBasePos[idx - 1];
                target.Movement.MoveToPos(pos);
            }
        }

        public override void RemoveByBuff(CSBUCBuffInst buffInst, CSCBuffEffectDesc effectDesc)
        {

        }
    }
}

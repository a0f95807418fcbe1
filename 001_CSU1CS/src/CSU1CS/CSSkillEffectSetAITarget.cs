/*
 * Locks a unit's AI target. A skill stage makes the caster lock onto the target with
 * effect_param1. A buff makes its owner lock onto the buff caster with 100, and then with 0 on
 * removal.
 */
namespace CSU1CS
{
    public class CSSkillEffectSetAITarget : CSSkillEffectBase
    {
        public CSSkillEffectSetAITarget()
            : base()
        { }

        public override void ApplyBySkill(CSBUCSkillInst skillInst, CSBattleUnit caster, CSBattleUnit target, CSPoint2D targetPos, CSCSkillStageDesc stageDesc)
        {
            caster.TargetLogic.LockTarget(target.netID, stageDesc.effect_param1);
        }

        public override void ApplyByBuff(CSBUCBuffInst buffInst, CSBattleUnit target, CSCBuffEffectDesc effectDesc)
        {
            CSBattleUnit pOwner = buffInst.GetOwner() as CSBattleUnit;
            pOwner.TargetLogic.LockTarget(buffInst.Caster.netID, 100);
        }

        public override void RemoveByBuff(CSBUCBuffInst buffInst, CSCBuffEffectDesc effectDesc)
        {
            CSBattleUnit pOwner = buffInst.GetOwner() as CSBattleUnit;
            if (pOwner != null)
            {
                // Removal reuses Caster.netID, so the lock sent with 100 on apply is followed by a
                // call with 0 for the same unit.
                pOwner.TargetLogic.LockTarget(buffInst.Caster.netID, 0);
            }
        }
    }
}

/*
 * On buff application, puts the owner into stabbed and stiff states, cancels its skills, stores
 * the buff's duration and starts the stabbed move at its current position. Removal clears both
 * states and stops movement.
 */
namespace CSU1CS
{
    public class CSSkillEffectStabbed : CSSkillEffectBase
    {
        public CSSkillEffectStabbed()
            : base()
        { }

        public override void ApplyBySkill(CSBUCSkillInst skillInst, CSBattleUnit caster, CSBattleUnit target, CSPoint2D targetPos, CSCSkillStageDesc stageDesc)
        {
            
        }

        public override void ApplyByBuff(CSBUCBuffInst buffInst, CSBattleUnit target, CSCBuffEffectDesc effectDesc)
        {
            CSBattleUnit pOwner = buffInst.GetOwner() as CSBattleUnit;

            pOwner.StateCtrl.SetSimpleState(STATE_TYPE.ST_GETTING_STABBED);
            pOwner.StateCtrl.SetSimpleState(STATE_TYPE.ST_STIFF);
            pOwner.SkillInstPool.BreakAll();

            CSCBuffSDesc buffSDesc = buffInst.GetBuffSDesc();
            // The duration counts in thousandths, so 1500 stores 1.5 in ATTR_19. It is set before
            // StabbedAtCurPos, which runs last.
            pOwner.SetVal((int)UNIT_ATTR.ATTR_19, buffSDesc.duration / 1000d);
            pOwner.Movement.StabbedAtCurPos();
        }

        public override void RemoveByBuff(CSBUCBuffInst buffInst, CSCBuffEffectDesc effectDesc)
        {
            CSBattleUnit pOwner = buffInst.GetOwner() as CSBattleUnit;
            if (pOwner != null)
            {
                pOwner.StateCtrl.RemoveSimpleState(STATE_TYPE.ST_GETTING_STABBED);
                pOwner.StateCtrl.RemoveSimpleState(STATE_TYPE.ST_STIFF);
                pOwner.Movement.MoveStop();
            }
        }
    }
}

/*
 * A skill stage sends the target toward targetPos plus a random offset between -5 and 5 on each
 * axis, drawn from the caster's random source. Removing a buff stops the owner's position move.
 */
namespace CSU1CS
{
    public class CSSkillEffectMoveAndStop : CSSkillEffectBase
    {
        public CSSkillEffectMoveAndStop()
            : base()
        { }

        public override void ApplyBySkill(CSBUCSkillInst skillInst, CSBattleUnit caster, CSBattleUnit target, CSPoint2D targetPos, CSCSkillStageDesc stageDesc)
        {
            target.Movement.MoveToPos(new CSPoint2D(targetPos.x + caster.csRamdom.GetDouble(-5, 5), 
                targetPos.y + caster.csRamdom.GetDouble(-5, 5)));
        }

        public override void ApplyByBuff(CSBUCBuffInst buffInst, CSBattleUnit target, CSCBuffEffectDesc effectDesc)
        {
            
        }

        public override void RemoveByBuff(CSBUCBuffInst buffInst, CSCBuffEffectDesc effectDesc)
        {
            CSBattleUnit pOwner = buffInst.GetOwner() as CSBattleUnit;
            if (pOwner != null)
            {
                // The stabbed state is cleared only when no position move is running.
                // StopMoveToPos runs in every case after that check.
                if (!pOwner.Movement.IsPosMoving())
                {
                    pOwner.StateCtrl.RemoveSimpleState(STATE_TYPE.ST_GETTING_STABBED);
                }
                pOwner.Movement.StopMoveToPos();
            }
        }
    }
}

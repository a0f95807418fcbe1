/*
 * Sends a skill move message to the target with deceleration, destination, speed and stop
 * distance, each read in thousandths and scaled to whole units.
 */
namespace MELVAREX
{
    public class CSSkillEffectMove : CSSkillEffectBase
    {
        public override void ApplyBySkill(SkillInstParam skillInst, CSBattleUnit caster, CSBattleUnit target, CSPoint2D targetPos, CSCSkillStageDesc stageDesc)
        {
            double deceleration = stageDesc.effect_param1;
            deceleration *= 0.001;
            int moveType = stageDesc.effect_param2;
            double moveSpeed = ((double) stageDesc.effect_param3) * 0.001;
            int moveDist = stageDesc.effect_param4;
            double targetDistance = ((double) stageDesc.effect_param5) * 0.001;
            // A stop distance that is unset or at most 0.001 falls back to the deceleration value.
            if (targetDistance <= 0.001)
            {
                targetDistance = deceleration;
            }
            bool hasTarget = false;
            // Type 1 uses the given target point. Type 2 pulls the target toward the caster by
            // moveDist: a caster at (0,0), a target at (10,0) and moveDist 4 give (6,0). Other
            // types send hasTarget false.
            if (moveType == 1)
            {
                hasTarget = true;
            }
            else if (moveType == 2)
            {
                hasTarget = true;
                CSPoint2D dir = caster.GetCurPos() - target.GetCurPos();
                dir.Normalize();
                if (caster == target)
                {
                    dir = caster.GetCurDir();
                }
                targetPos = target.GetCurPos() + (dir * moveDist);
            }
            target.SendMsg(0x10, CSBUCMsgParamSkillMove.Alloc(deceleration, targetPos, hasTarget, moveSpeed, targetDistance));
        }
    }
}

/*
 * Shifts the target along x by param1 through Movement.TeleportToPos and leaves y as it is. The
 * skill and buff paths compute the same move from their own params.
 */
namespace CSU1CS
{
    public class CSSkillEffectTeleport : CSSkillEffectBase
    {
        public CSSkillEffectTeleport()
        {
        }

        public override void ApplyBySkill(CSBUCSkillInst skillInst, CSBattleUnit caster, CSBattleUnit target, CSPoint2D targetPos, CSCSkillStageDesc stageDesc)
        {
            int distance = stageDesc.effect_param1;
            int howToTeleport = stageDesc.effect_param2;

            int targetTeam = target.GetTeamIdx();
            CSPoint2D tempPos = target.GetCurPos();

            // x decreases when param2 is 0 on team 1, or positive on team 2; every other case
            // increases it, including negative param2 or any other team. Team 1 at x 500 with
            // distance 100 and param2 0 lands at 400, and a negative distance reverses the
            // direction.
            if (howToTeleport == 0 && targetTeam == 1 || howToTeleport > 0 && targetTeam == 2)
            {
                tempPos.x -= distance;
            }
            else
            {
                tempPos.x += distance;
            }

            target.Movement.TeleportToPos(tempPos);
        }

        public override void ApplyByBuff(CSBUCBuffInst buffInst, CSBattleUnit target, CSCBuffEffectDesc effectDesc)
        {
            int distance = effectDesc.param1;
            int howToTeleport = effectDesc.param2;

            int targetTeam = target.GetTeamIdx();
            CSPoint2D tempPos = target.GetCurPos();

            // Same direction rule as the skill path, with param1 and param2 read from the buff
            // effect.
            if (howToTeleport == 0 && targetTeam == 1 || howToTeleport > 0 && targetTeam == 2)
            {
                tempPos.x -= distance;
            }
            else
            {
                tempPos.x += distance;
            }

            target.Movement.TeleportToPos(tempPos);
        }

        /// <summary>
        /// Ending the buff does not move the target back.
        /// </summary>
        public override void RemoveByBuff(CSBUCBuffInst buffInst, CSCBuffEffectDesc effectDesc)
        {
        }
	}
}

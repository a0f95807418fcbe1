/*
 * Skill-only effect that puts the target into the siege simple state; buff use reaches the base
 * error log.
 */
namespace CSU1CS
{
	public class CSSkillEffectSiegeMode : CSSkillEffectBase
	{		
		public CSSkillEffectSiegeMode()
		{
			
		}
				
		public override void ApplyBySkill(CSBUCSkillInst skillInst, CSBattleUnit caster, CSBattleUnit target, 
		                                  CSPoint2D targetPos, CSCSkillStageDesc stageDesc)
		{
			target.StateCtrl.SetSimpleState((int)BUCState.ENUM_SS_SIEGE);
		}
		

	}

}

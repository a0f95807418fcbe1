/*
 * Strips every buff from the target through its buff controller, whether the effect comes from a
 * skill or a buff. A null target is skipped, and neither caller reads the returned status.
 */
namespace CSU1CS
{
	public class CSSkillEffectBuffClear : CSSkillEffectBase
	{		
		public CSSkillEffectBuffClear()
		{
			
		}

			public override void ApplyBySkill(CSBUCSkillInst skillInst, CSBattleUnit caster, CSBattleUnit target, 
			                                  CSPoint2D targetPos, CSCSkillStageDesc stageDesc)
			{
				ApplyEffect(target);
			}
			
			public override void ApplyByBuff(CSBUCBuffInst buffInst, CSBattleUnit target, CSCBuffEffectDesc effectDesc)
			{
				ApplyEffect(target);
			}
				
		    private int ApplyEffect(CSBattleUnit target)
			{
				if (target == null)
				{
					return -1;
				}
		                

				target.BuffCtrl.ClearBuff();
		                
				return 0;
			}

	}
	
}

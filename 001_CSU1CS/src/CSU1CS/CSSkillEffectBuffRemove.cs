/*
 * Removes layers of one buff ID from the target for both skill and buff triggers. The buff ID
 * comes from parameter 1 and the layer count from parameter 2.
 */
namespace CSU1CS
{
	public class CSSkillEffectBuffRemove : CSSkillEffectBase
	{		
		public CSSkillEffectBuffRemove()
		{
			
		}

			public override void ApplyBySkill(CSBUCSkillInst skillInst, CSBattleUnit caster, CSBattleUnit target, 
			                                  CSPoint2D targetPos, CSCSkillStageDesc stageDesc)
			{
				ApplyEffect(caster, target, skillInst.SkillID, 
			         	stageDesc.effect_param1, 
			         	stageDesc.effect_param2);
			}
			
			public override void ApplyByBuff(CSBUCBuffInst buffInst, CSBattleUnit target, CSCBuffEffectDesc effectDesc)
			{
				ApplyEffect(buffInst.GetOwner(), target, 0, 
				            effectDesc.param1, 
				            effectDesc.param2);
			}
				
		    private int ApplyEffect(CSBattleObj caster, CSBattleUnit target, int skillID, 
		                            int buffID, int removeBuffLayer)
			{
				if (target == null)
				{
					return -1;
				}
		                
		        // A layer count of zero or below becomes 1, so a blank config entry still removes
		        // one layer.
		        removeBuffLayer = removeBuffLayer > 0 ? removeBuffLayer : 1;
				target.BuffCtrl.RemoveBuff(buffID, removeBuffLayer);
		                
				return 0;
			}

	}
	
}

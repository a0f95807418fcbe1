/*
 * Adds a buff to the target, crediting a caster unit, for both skill and buff triggers. Parameter
 * 2 is a duration in thousandths, so 3000 becomes 3.0. In the buff path the caster is the buff's
 * root caster and the skill ID is the buff's trigger skill.
 */
namespace CSU1CS
{
	public class CSSkillEffectBuffTrigger : CSSkillEffectBase
	{		
		public CSSkillEffectBuffTrigger()
		{
			
		}

			public override void ApplyBySkill(CSBUCSkillInst skillInst, CSBattleUnit caster, CSBattleUnit target, 
			                                  CSPoint2D targetPos, CSCSkillStageDesc stageDesc)
			{
				ApplyEffect(caster, target, skillInst.SkillID, 
					stageDesc.effect_param1, 
		            stageDesc.effect_param2 * 0.001, 
		            stageDesc.effect_param3, 
		            stageDesc.effect_param4,
		            stageDesc.effect_param5);
			}
			
			public override void ApplyByBuff(CSBUCBuffInst buffInst, CSBattleUnit target, CSCBuffEffectDesc effectDesc)
			{
				//新增buff进来的就是传入的target,给target增加新的buff
				ApplyEffect((buffInst.GetRootCaster() as CSBattleUnit),target, buffInst.GetTriggerSkillID(), 
				            effectDesc.param1, 
		            effectDesc.param2 * 0.001, 
		            effectDesc.param3, 
		            effectDesc.param4,
		            effectDesc.param5);
			}
			
			private int ApplyEffect(CSBattleUnit caster, CSBattleUnit target, int skillID,
		                int buffID, double time, int removeOnCasterDead, int addBuffLayer, int removeOnSkillBreak)
			{
				// With no caster unit the buff is not added, because AddBuff needs the caster and
				// its netID.
				if (caster == null)
				{
					return -1;
				}
				
				// A layer count of zero or below becomes 1.
				addBuffLayer = addBuffLayer > 0 ? addBuffLayer : 1;
				target.BuffCtrl.AddBuff(buffID, time, caster, caster.netID, skillID, addBuffLayer, removeOnCasterDead, removeOnSkillBreak);
				return 0;
			}

	}
	
}

/*
 * Default effect that subclasses override. Both apply hooks log an error when an effect has no
 * override for that trigger, while RemoveByBuff does nothing, so effects without cleanup need not
 * override it.
 */
namespace CSU1CS
{
	public class CSSkillEffectBase
	{
		public CSSkillEffectBase()
		{
		}

		public virtual void ApplyBySkill(CSBUCSkillInst skillInst, CSBattleUnit caster, 
		                                 CSBattleUnit target, CSPoint2D targetPos, 
		                                 CSCSkillStageDesc stageDesc)
		{
			WELLANOLogBase.LogErr("effect not implement in c#");
		}

		public virtual void ApplyByBuff(CSBUCBuffInst buffInst, CSBattleUnit target, CSCBuffEffectDesc effectDesc)
		{
			WELLANOLogBase.LogErr("effect not implement in c#");
		}

		public virtual void RemoveByBuff(CSBUCBuffInst buffInst, CSCBuffEffectDesc effectDesc)
		{
		}
	}
}

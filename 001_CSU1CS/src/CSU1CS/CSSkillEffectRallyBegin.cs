namespace CSU1CS{
	using UnityEngine;

	/// <summary>
	/// This effect is retired. Every entry point only logs an error and has no other effect.
	/// </summary>
	public class CSSkillEffectRallyBegin : CSSkillEffectBase{

		public CSSkillEffectRallyBegin(){}

		public override void ApplyBySkill( CSBUCSkillInst skillInst, CSBattleUnit caster, CSBattleUnit target, CSPoint2D targetPos, CSCSkillStageDesc stageDesc  ){
			WELLANOLogBase.LogErr("effect is deprecated");
		}
		public override void ApplyByBuff( CSBUCBuffInst buffInst, CSBattleUnit target, CSCBuffEffectDesc effectDesc ){
			WELLANOLogBase.LogErr("effect is deprecated");
		}
		public override void RemoveByBuff( CSBUCBuffInst buffInst, CSCBuffEffectDesc effectDesc ){
			WELLANOLogBase.LogErr("effect is deprecated");
		}
	}
}

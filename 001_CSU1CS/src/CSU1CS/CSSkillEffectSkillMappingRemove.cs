/*
 * Stops a skill mapping on a unit's skill instance pool. A mapping id of 0 in the first parameter
 * skips the call.
 */
namespace CSU1CS{
	using UnityEngine;

	public class CSSkillEffectSkillMappingRemove : CSSkillEffectBase{
		public CSSkillEffectSkillMappingRemove(){}

		public override void ApplyBySkill( CSBUCSkillInst skillInst, CSBattleUnit caster, CSBattleUnit target, CSPoint2D targetPos, CSCSkillStageDesc stageDesc  ){
			int skillMappingID = stageDesc.effect_param1;
			if(skillMappingID == 0 ){ return; }
			// From a skill, the caster's mapping is stopped; from a buff, the target's.
			caster.SkillInstPool.SkillMappingStop( skillMappingID );
		}
		public override void ApplyByBuff( CSBUCBuffInst buffInst, CSBattleUnit target, CSCBuffEffectDesc effectDesc ){

			int skillMappingID = effectDesc.param1;
			if( skillMappingID == 0 ){ return; }
			target.SkillInstPool.SkillMappingStop( skillMappingID );

		}
	}
}

/*
 * Starts a skill mapping from a mapping id and an owner skill id taken from the first two
 * parameters. A zero in either one skips it, and there is no remove override.
 */
namespace CSU1CS{
	using UnityEngine;

	public class CSSkillEffectSkillMappingTrigger : CSSkillEffectBase{
		public CSSkillEffectSkillMappingTrigger(){}

		public override void ApplyBySkill( CSBUCSkillInst skillInst, CSBattleUnit caster, CSBattleUnit target, CSPoint2D targetPos, CSCSkillStageDesc stageDesc  ){
			//给单位自己映射技能
			int skillMappingID = stageDesc.effect_param1;
			int ownerSkillID = stageDesc.effect_param2;
			if(skillMappingID == 0 || ownerSkillID == 0){ return; }
			caster.SkillInstPool.SkillMappingStart( skillMappingID, ownerSkillID );
		}
		public override void ApplyByBuff( CSBUCBuffInst buffInst, CSBattleUnit target, CSCBuffEffectDesc effectDesc ){

			//给目标单位映射技能
			int skillMappingID = effectDesc.param1;
			int ownerSkillID = effectDesc.param2;
			int requireLayer = effectDesc.param3;
			if( skillMappingID == 0 || ownerSkillID == 0 || requireLayer == 0 ){ return; }
			// The buff path also needs a non-zero required layer in param3 and starts the mapping
			// only once the buff's layer reaches it. For example, with 3 it waits until the third
			// layer.
			if( buffInst.GetLayer() >= requireLayer ){
				target.SkillInstPool.SkillMappingStart( skillMappingID, ownerSkillID );
			}

		}
	}
}

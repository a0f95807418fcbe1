/*
 * Clears one simple state, given by the first parameter, from the target's state controller,
 * passing false as the second argument.
 */
namespace CSU1CS{
	using UnityEngine;

	public class CSSkillEffectRemoveSimpleState : CSSkillEffectBase{
		public CSSkillEffectRemoveSimpleState(){}

		public override void ApplyBySkill( CSBUCSkillInst skillInst, CSBattleUnit caster, CSBattleUnit target, CSPoint2D targetPos, CSCSkillStageDesc stageDesc  ){
			int simpleState = stageDesc.effect_param1;
			target.StateCtrl.RemoveSimpleState( simpleState, false );
		}
		public override void ApplyByBuff( CSBUCBuffInst buffInst, CSBattleUnit target, CSCBuffEffectDesc effectDesc ){

			int simpleState = effectDesc.param1;
			// Only the buff path checks for a null target or state controller. The skill path
			// reads them directly.
			if( target == null || target.StateCtrl == null ){
				return;	
			}
			target.StateCtrl.RemoveSimpleState( simpleState, false );
		}
	}
}

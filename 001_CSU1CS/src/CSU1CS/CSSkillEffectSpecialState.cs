/*
 * Triggers a special state on the target through its state controller, from a skill stage or a
 * buff. It stops if the target is immune or filtered out.
 */
namespace CSU1CS{
	using UnityEngine;
	using System.Collections.Generic;

	public class CSSkillEffectSpecialState : CSSkillEffectBase{
		/// <summary>
		/// Built once in the static constructor, this map links LowerViewChange to VIEWCHANGE_IMMU
		/// and ViewBlind to VIEWBLIND_IMMU. Other special states have no entry.
		/// </summary>
		static Dictionary<int, int> specialStateImuneMap;
		static CSSkillEffectSpecialState(){
			specialStateImuneMap = new Dictionary<int, int> ();
			specialStateImuneMap.Add ((int)CSSpecialStateType.LowerViewChange, (int)CSSimpleState.VIEWCHANGE_IMMU);
			specialStateImuneMap.Add ((int)CSSpecialStateType.ViewBlind, (int)CSSimpleState.VIEWBLIND_IMMU);
		}
		public CSSkillEffectSpecialState(){}

		public override void ApplyBySkill( CSBUCSkillInst skillInst, CSBattleUnit caster, CSBattleUnit target, CSPoint2D targetPos, CSCSkillStageDesc stageDesc  ){
			int specialState = stageDesc.effect_param1;
			int parame_int = stageDesc.effect_param2; 	//特殊状态：效果值为毫单位的百分比，99000=99%，0=不需要输入；特征数率以万位单位，1000=10%，0=不需要输入；后续移动速度以毫单位的数值，100000=100，0=不需要输入
			int filter = stageDesc.effect_param3;
			int actionId = stageDesc.effect_param4;
			int oldtarget = stageDesc.effect_param5;

			int simpleStateType = -1;
			// TryGetValue writes 0 when the key is missing, so the -1 default is overwritten and
			// the immunity check is skipped for unmapped states.
			specialStateImuneMap.TryGetValue (specialState, out simpleStateType);
			if (simpleStateType > 0 && target.StateCtrl.HasSimpleState (simpleStateType)) {
				return;
			}

			// A non-zero filter must share at least one bit with the target's unitFilter. For
			// example, filter 6 passes against unitFilter 4 but stops against 1.
			if (filter != 0 && (target.unitFilter & filter) == 0) {
				return;	
			}
			// The value is scaled by 0.001 before being passed, and the caster is given as the
			// source.
			target.StateCtrl.TriggerSpecialState( specialState,  parame_int*0.001, caster, actionId, oldtarget);
		}
		public override void ApplyByBuff( CSBUCBuffInst buffInst, CSBattleUnit target, CSCBuffEffectDesc effectDesc ){
			int specialState = effectDesc.param1;
			int parame_int = effectDesc.param2; 	//特殊状态：效果值为毫单位的百分比，99000=99%，0=不需要输入；特征数率以万位单位，1000=10%，0=不需要输入；后续移动速度以毫单位的数值，100000=100，0=不需要输入
			int filter = effectDesc.param3;
			int actionId = effectDesc.param4;
			int oldtarget = effectDesc.param5;
			int simpleStateType = -1;
			specialStateImuneMap.TryGetValue (specialState, out simpleStateType);
			if (simpleStateType > 0 && target.StateCtrl.HasSimpleState (simpleStateType)) {
				return;
			}
			if (filter != 0 && (target.unitFilter & filter) == 0) {
				return;	
			}
			// For buffs, the buff owner is passed as the source. Removing the buff does nothing.
			target.StateCtrl.TriggerSpecialState( specialState, parame_int*0.001, buffInst.GetOwner(), actionId, oldtarget);
		}
		public override void RemoveByBuff( CSBUCBuffInst buffInst, CSCBuffEffectDesc effectDesc ){
		}
	}
}

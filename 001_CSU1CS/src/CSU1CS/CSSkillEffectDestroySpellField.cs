/*
 * Destroys a spell field on the target's summon controller, chosen by a spell resource id read
 * from the first stage or buff parameter. The remove hook is empty, so nothing is restored when
 * the buff ends.
 */
using UnityEngine;

namespace CSU1CS{
	public class CSSkillEffectDestroySpellField : CSSkillEffectBase{
		public CSSkillEffectDestroySpellField(){}
		public override void ApplyBySkill( CSBUCSkillInst skillInst, CSBattleUnit caster, CSBattleUnit target, CSPoint2D targetPos, CSCSkillStageDesc stageDesc  ){
			int spellResID = stageDesc.effect_param1;
			target.SummonCtrl.DestroySpellField(spellResID);
		}
		public override void ApplyByBuff( CSBUCBuffInst buffInst, CSBattleUnit target, CSCBuffEffectDesc effectDesc ){
			int spellResID = effectDesc.param1;
			target.SummonCtrl.DestroySpellField(spellResID);
		}
		public override void RemoveByBuff( CSBUCBuffInst buffInst, CSCBuffEffectDesc effectDesc ){
		}
	}
}

/*
 * Forwards a skill stage to LuaCommanderSkillProc on the caster's event queue, with the caster's
 * player index, a skill id and a seed taken from the stage. The buff hooks are empty.
 */
using UnityEngine;

namespace CSU1CS{
	public class CSSkillEffectCommandSkillProc : CSSkillEffectBase{
		public CSSkillEffectCommandSkillProc(){}
		public override void ApplyBySkill( CSBUCSkillInst skillInst, CSBattleUnit caster, CSBattleUnit target, CSPoint2D targetPos, CSCSkillStageDesc stageDesc  ){
			int seed = stageDesc.effect_param1;
			int skillId = stageDesc.effect_param2;
			// A skill id of zero or less in the stage falls back to the running skill's own id.
			if(skillId <= 0){
				skillId = skillInst.SkillID;
			}
			caster.EventQueue.LuaCommanderSkillProc(caster.playerIdx, skillId, seed );
		}
		public override void ApplyByBuff( CSBUCBuffInst buffInst, CSBattleUnit target, CSCBuffEffectDesc effectDesc ){
		}
		public override void RemoveByBuff( CSBUCBuffInst buffInst, CSCBuffEffectDesc effectDesc ){
		}
	}
}

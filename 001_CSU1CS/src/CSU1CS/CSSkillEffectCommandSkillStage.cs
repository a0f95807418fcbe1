/*
 * Reports a skill stage to LuaCommanderSkillStage on the caster's event queue with the caster's
 * player index, the skill id and the target's network id. The target's netID is read directly, so
 * a target is required. The buff hooks do nothing.
 */
using UnityEngine;
namespace CSU1CS{
	public class CSSkillEffectCommandSkillStage : CSSkillEffectBase{



		public CSSkillEffectCommandSkillStage(){}



		public override void ApplyBySkill( CSBUCSkillInst skillInst, CSBattleUnit caster, CSBattleUnit target, CSPoint2D targetPos, CSCSkillStageDesc stageDesc  ){
			caster.EventQueue.LuaCommanderSkillStage(caster.playerIdx, skillInst.GetSkillID(), target.netID );
		}
		public override void ApplyByBuff( CSBUCBuffInst buffInst, CSBattleUnit target, CSCBuffEffectDesc effectDesc ){
		}
		public override void RemoveByBuff( CSBUCBuffInst buffInst, CSCBuffEffectDesc effectDesc ){
		}
	}
}

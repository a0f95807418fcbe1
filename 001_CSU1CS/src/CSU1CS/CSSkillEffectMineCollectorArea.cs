/*
 * Passes the skill stage to Lua through LuaSkillEffApplyBySkill with the target's network id, the
 * target position, the stage id and the skill instance index. Only the skill hook is overridden.
 */
using UnityEngine;
namespace CSU1CS {
    
    public class CSSkillEffectMineCollectorArea : CSSkillEffectBase {
        
        public CSSkillEffectMineCollectorArea() { }

        public override void ApplyBySkill(CSBUCSkillInst skillInst, CSBattleUnit caster, CSBattleUnit target, CSPoint2D targetPos, CSCSkillStageDesc stageDesc) {
            caster.EventQueue.LuaSkillEffApplyBySkill(target.netID, targetPos.x, targetPos.y, stageDesc.id, skillInst.SkillInstIdx);
        }
    }
}

/*
 * Asks the target's AI to rebuild its behaviour tree when a skill applies this effect. The buff
 * hooks do nothing.
 */
using UnityEngine;

namespace CSU1CS {
    public class CSSkillEffectRefreshAI : CSSkillEffectBase {
        public CSSkillEffectRefreshAI() { }

        public override void ApplyBySkill(CSBUCSkillInst skillInst, CSBattleUnit caster, CSBattleUnit target, CSPoint2D targetPos, CSCSkillStageDesc stageDesc) {
            // A target holding the CANNT_AI simple state is skipped, so its tree is not rebuilt
            // while that state is set.
            if (target.StateCtrl.HasSimpleState((int)CSSimpleState.CANNT_AI)) {
                return;
            }
            target.AI. UpdateBTTree();
        }
 
        public override void ApplyByBuff(CSBUCBuffInst buffInst, CSBattleUnit target, CSCBuffEffectDesc effectDesc) {
        }

        public override void RemoveByBuff(CSBUCBuffInst buffInst, CSCBuffEffectDesc effectDesc) {
        }
    } 
}

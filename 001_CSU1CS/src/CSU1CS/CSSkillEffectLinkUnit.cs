/*
 * All three effect hooks are overridden with empty bodies. Triggering this effect from a skill
 * stage or a buff, or removing it, changes no battle state here.
 */
using UnityEngine;

namespace CSU1CS {
    public class CSSkillEffectLinkUnit : CSSkillEffectBase {

        public CSSkillEffectLinkUnit() { }

        public override void ApplyBySkill(CSBUCSkillInst skillInst, CSBattleUnit caster, CSBattleUnit target, CSPoint2D targetPos, CSCSkillStageDesc stageDesc) {

        }
        public override void ApplyByBuff(CSBUCBuffInst buffInst, CSBattleUnit target, CSCBuffEffectDesc effectDesc) {

        }

        public override void RemoveByBuff(CSBUCBuffInst buffInst, CSCBuffEffectDesc effectDesc) {
          
        }
    }
}

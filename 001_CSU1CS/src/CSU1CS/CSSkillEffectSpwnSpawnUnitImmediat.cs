/*
 * Applying this effect from a skill stage only writes an error through the log base and changes no
 * unit. The buff hooks do nothing.
 */
namespace CSU1CS
{
    public class CSSkillEffectSpwnSpawnUnitImmediat : CSSkillEffectBase
    {
        public CSSkillEffectSpwnSpawnUnitImmediat()
            : base()
        { }

        public override void ApplyBySkill(CSBUCSkillInst skillInst, CSBattleUnit caster, CSBattleUnit target, CSPoint2D targetPos, CSCSkillStageDesc stageDesc)
        {
            // 此功能已经被废弃
            WELLANOLogBase.LogErr("effect is deprecated");
        }

        public override void ApplyByBuff(CSBUCBuffInst buffInst, CSBattleUnit target, CSCBuffEffectDesc effectDesc)
        {

        }

        public override void RemoveByBuff(CSBUCBuffInst buffInst, CSCBuffEffectDesc effectDesc)
        {

        }
    }
}

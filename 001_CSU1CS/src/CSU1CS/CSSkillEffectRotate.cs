/*
 * Turns the target to a direction chosen from skill stage parameters and the caster's ATTR_52
 * value, which the code compares against 1.0 and 2.0. One mode aims from the caster's position
 * toward a born position taken from the test config. Otherwise a fixed direction from the
 * parameters is used, with its signs forced negative when ATTR_52 is 2. The buff hooks do nothing.
 */
using System;

namespace CSU1CS
{
    public class CSSkillEffectRotate : CSSkillEffectBase
    {
        public CSSkillEffectRotate()
            : base()
        { }

        public override void ApplyBySkill(CSBUCSkillInst skillInst, CSBattleUnit caster, CSBattleUnit target, CSPoint2D targetPos, CSCSkillStageDesc stageDesc)
        {
            int dirX = stageDesc.effect_param1;
            int dirY = stageDesc.effect_param2;
            int flipXJugeOp = stageDesc.effect_param3;
            int flipYJugeOp = stageDesc.effect_param4;
            int workWithPlayerIdx = stageDesc.effect_param5;
            double skinType = caster.AttrContainer.GetVal((int)UNIT_ATTR.ATTR_52);
            CSCTestConf testConf = CSCGameDB.GetInstance().GetTestConf();
            CSPoint2D bornPos1 = new CSPoint2D(testConf.unitBornPos1x, testConf.unitBornPos1y);
            CSPoint2D bornPos2 = new CSPoint2D(testConf.unitBornPos2x, testConf.unitBornPos2y);
            // With effect_param5 set to 1, an ATTR_52 of 1 faces bornPos2 and 2 faces bornPos1,
            // both measured from the caster's position. Any other ATTR_52 leaves the direction at
            // (0, 0), and the method returns before the flip logic.
            if(workWithPlayerIdx==1)
            {
                CSPoint2D dirTag = new CSPoint2D(0,0);
                if (skinType == 1.0)
                {
                    dirTag = bornPos2 - caster.GetCurPos();
                }
                else if (skinType == 2.0)
                {
                    dirTag = bornPos1 - caster.GetCurPos();
                }
                target.setCurDir(dirTag.x, dirTag.y, CSDefine.DIR_ROTATE_TYPE.ROTATE_BY_DIR);
                return;
            }
            
            // Example: dirX 3, dirY 4, effect_param3 1 and ATTR_52 2 give (-3, -4). With
            // effect_param3 0 the result is (-3, 4), and other effect_param3 values keep (3, 4).
            if (flipXJugeOp == 0)
            {
                if (skinType == 2.0)
                {
                    dirX = -System.Math.Abs(dirX);
                }
            }
            else if (flipXJugeOp == 1)
            {
                if (skinType == 2.0)
                {
                    dirX = -System.Math.Abs(dirX);
                    dirY = -System.Math.Abs(dirY);
                }
            }

            target.setCurDir(dirX, dirY, CSDefine.DIR_ROTATE_TYPE.ROTATE_BY_DIR);
        }

        public override void ApplyByBuff(CSBUCBuffInst buffInst, CSBattleUnit target, CSCBuffEffectDesc effectDesc)
        {

        }

        public override void RemoveByBuff(CSBUCBuffInst buffInst, CSCBuffEffectDesc effectDesc)
        {
            
        }
    }
}

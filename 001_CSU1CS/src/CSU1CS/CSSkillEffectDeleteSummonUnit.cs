/*
 * Removes units around the target whose unit descriptor has is_dissipated above zero, by calling
 * Sucide on each, and optionally removes spell fields whose main buff descriptor is dissipated.
 * Both skill and buff application pass effect params 1 to 5 to ApplyEffect as radius, maxCount,
 * includeFriend, airGround and includeSpellField. One counter is shared by both passes, so
 * maxCount caps them together.
 */
using System.Collections.Generic;

namespace CSU1CS
{
    public class CSSkillEffectDeleteSummonUnit : CSSkillEffectBase
    {
        public CSSkillEffectDeleteSummonUnit()
        {
        }

        public override void ApplyBySkill(CSBUCSkillInst skillInst, CSBattleUnit caster, CSBattleUnit target, CSPoint2D targetPos, CSCSkillStageDesc stageDesc)
        {
            int param1 = stageDesc.effect_param1;
            int param2 = stageDesc.effect_param2;
            int param3 = stageDesc.effect_param3;
            int param4 = stageDesc.effect_param4;
            int param5 = stageDesc.effect_param5;

            ApplyEffect(target, param1, param2, param3, param4, param5);
        }

        public override void ApplyByBuff(CSBUCBuffInst buffInst, CSBattleUnit target, CSCBuffEffectDesc effectDesc)
        {
            int param1 = effectDesc.param1;
            int param2 = effectDesc.param2;
            int param3 = effectDesc.param3;
            int param4 = effectDesc.param4;
            int param5 = effectDesc.param5;

            ApplyEffect(target, param1, param2, param3, param4, param5);
        }

        /// <summary>
        /// Nothing is restored when the buff ends.
        /// </summary>
        public override void RemoveByBuff(CSBUCBuffInst buffInst, CSCBuffEffectDesc effectDesc)
        {
        }


        private void ApplyEffect(CSBattleUnit target, int radius, int maxCount, int includeFriend, int airGround, int includeSpellField)
        {
            // The filter starts at 128 and includeFriend above zero adds 2. airGround 0 adds 16, 1
            // adds 32, 2 adds both, and any other value adds neither.
            int filter = 128;

            if (includeFriend > 0)
            {
                filter += 2;
            }

            if (airGround == 0)
            {
                filter += 16;
            }
            else if (airGround == 1)
            {
                filter += 32;
            }
            else if (airGround == 2)
            {
                filter += 16;
                filter += 32;
            }

            int filter1Compile;
            int filter2Compile;
            CSSkillTargetProc.TargetFilterToFilterInCellPartition(filter, (int)target.AttrContainer.GetVal(AttrType.ATTR_RACE_TYPE), out filter1Compile, out filter2Compile);

            int count = 0;
            int[] arr = CSBattleUnitArrayPool.AllocIntArrSkill();
            CSPoint2D origin = target.GetCurPos();
            int num = target.mgr.cellpartition.GetUnitInCircle(
                origin.x, origin.y, radius, ref arr, filter1Compile, filter2Compile, 1);

            // The cap is checked only after a removal, so a maxCount of zero or less still removes
            // one unit before the loop stops.
            for (int i = 0; i < num; i++)
            {

                CSBattleUnit unit = target.mgr.GetUnitByID(arr[i]);
                
                if (unit != null)
                {
                    CSCUnitSDesc sdesc = CSCGameDB.GetInstance().GetUnitSDesc(unit.resID);
                    if (sdesc.is_dissipated > 0)
                    {
                        unit.Sucide(0, 0, 0);
                        count++;

                        if (count >= maxCount)
                        {
                            break;
                        }
                    }
                }
            }

            // Spell fields are processed only when the flag is positive.
            if (includeSpellField > 0)
            {
                // count carries over from the unit pass and is checked only after a removal, so
                // one spell field is still removed when the cap was already reached. With maxCount
                // 2 and two units removed, one field goes and count ends at 3.
                List<int> spellFieldList = target.mgr.SpellFieldMgr.GetSpellFiledInCircle(origin, radius);
                for (int i = 0; i < spellFieldList.Count; i++)
                {
                    CSSpellfield spellField = target.mgr.SpellFieldMgr.GetSpellField(spellFieldList[i]);
                    if (spellField != null)
                    {
                        CSCBuffSDesc desc = CSCGameDB.GetInstance().GetBuffSDesc(spellField.mainBuffID);
                        if (desc != null && desc.is_dissipated > 0)
                        {
                            target.mgr.SpellFieldMgr.RemoveSpellField(spellFieldList[i]);
                            count++;

                            if (count >= maxCount)
                            {
                                break;
                            }
                        }
                    }
                }
            }
        }
	}
}

/*
 * Three checks of a skill instance against a target, each returning false at the first failed
 * condition and true only when all pass. The funcs table maps keys 1, 2 and 4 to them, and no
 * other key has an entry. The single and healing checks share the same camp-mask, selectability,
 * squared-range, attribute and state tests built on CSSkillTargetProc. The healing check also runs
 * the single check and can re-pick a target on a timer. The multi-target check instead scans the
 * attacker's list of multiple targets and keeps a sticky flag on the skill instance.
 */
using System.Collections.Generic;
using UnityEngine;

namespace MELVAREX
{
    class CSGuideSkillBreakProc
    {
        public static Dictionary<int, CheckSkillBreakFunc> funcs;

        static CSGuideSkillBreakProc()
        {
            Dictionary<int, CheckSkillBreakFunc> dictionary = new Dictionary<int, CheckSkillBreakFunc>();
            dictionary.Add(1, (CheckSkillBreakFunc)CheckFuncGuide);
            dictionary.Add(2, (CheckSkillBreakFunc)CheckFuncGuideCure);
            dictionary.Add(4, (CheckSkillBreakFunc)CheckFuncMultGuide);
            funcs = dictionary;
        }

        private static bool CheckFuncGuide(CSBUCSkillInst skillInst, CSBattleUnit targetObj)
        {
            if (targetObj == null)
                return false;
            if (skillInst.attacker.StateCtrl.HasSimpleState(17))
                return false;
            int targetFilter1;
            int targetFilter2 = 0;
            int camp1 = (int)skillInst.attacker.AttrContainer.GetVal(52);
            int camp2 = (int)targetObj.AttrContainer.GetVal(52);
            // The attacker's attribute 52 is passed as the caster team. The target's attribute 52
            // must then share a bit with the team mask (targetFilter1), and its unitFilter must
            // share a bit with the unit mask (targetFilter2).
            CSSkillTargetProc.TargetFilterToFilterInCellPartition(skillInst.mSkillSDesc.target_filter, camp1, out targetFilter1, out targetFilter2);
            if ((camp2 & targetFilter1) == 0 || (targetObj.unitFilter & targetFilter2) == 0 || (!CSSkillTargetProc.TargetSelectable(targetObj, false, false) || !CSSkillTargetProc.SkillSelectable(skillInst.attacker, targetObj)) || !CSSkillTargetProc.TargetFilterAgainWithParamAttacker(skillInst.attacker, targetObj, skillInst.mSkillSDesc.target_filter2))
                return false;
            CSPoint2D curPos1 = targetObj.GetCurPos();
            CSPoint2D curPos2 = skillInst.attacker.GetCurPos();
            // The allowed distance is the range scaled by the global tolerance, plus attribute 40
            // of both units. With range 500, tolerance 0.1 and attribute 40 values of 30 and 20,
            // it is 600. Comparing squares avoids a square root: a target 610 away gives 372100 >
            // 360000 and fails.
            double val = (double)skillInst.mSkillSDesc.range * (1.0 + (double)CSCGameDB.GetInstance().GetTestConf().default_skill_tolerant) + skillInst.attacker.AttrContainer.GetVal(40) + targetObj.AttrContainer.GetVal(40);
            // Only skillRangeType 2 adds the attacker's attribute 39 on top of that distance.
            if (skillInst.attacker.skillRangeType == 2)
                val += skillInst.attacker.AttrContainer.GetVal(39);
            if (val * val < CSPoint2D.DistanceSqr(curPos2, curPos1))
                return false;
            // A skill whose mp_cost is above 1E-05 fails while the attacker's attribute 2 is below
            // 0.1; a cost of 0 skips this test.
            if ((double)skillInst.mSkillSDesc.mp_cost > 1E-05 && skillInst.attacker.AttrContainer.GetVal(2) < 0.1)
                return false;
            // Any nonzero attribute 70 on the target fails, and so does simple state 4 on the next
            // line.
            if (targetObj.AttrContainer.GetVal(70) != 0.0)
                return false;
            return !targetObj.StateCtrl.HasSimpleState(4);
        }

        private static bool CheckFuncGuideCure(CSBUCSkillInst skillInst, CSBattleUnit targetObj)
        {
            if (targetObj == null)
                return false;
            if (skillInst.attacker.StateCtrl.HasSimpleState(17))
                return false;
            int camp = (int)skillInst.attacker.AttrContainer.GetVal(52);
            int camp2 = (int)targetObj.AttrContainer.GetVal(52);
            int targetFilter1;
            int targetFilter2 = 0;
            CSSkillTargetProc.TargetFilterToFilterInCellPartition(skillInst.mSkillSDesc.target_filter, (int)skillInst.attacker.AttrContainer.GetVal(52), out targetFilter1, out targetFilter2);
            if ((camp2 & targetFilter1) == 0 || (targetObj.unitFilter & targetFilter2) == 0 || (!CSSkillTargetProc.TargetSelectable(targetObj, false, false) || !CSSkillTargetProc.SkillSelectable(skillInst.attacker, targetObj)) || !CSSkillTargetProc.TargetFilterAgainWithParamAttacker(skillInst.attacker, targetObj, skillInst.mSkillSDesc.target_filter2))
                return false;
            CSPoint2D curPos1 = skillInst.attacker.GetCurPos();
            CSPoint2D curPos2 = targetObj.GetCurPos();
            CSAttrContainer attrContainer = targetObj.AttrContainer;
            double distSqr = CSPoint2D.DistanceSqr(curPos1, curPos2);
            double range = skillInst.mSkillSDesc.range * (1.0 + CSCGameDB.GetInstance().GetTestConf().default_skill_tolerant) + skillInst.attacker.AttrContainer.GetVal(40) + targetObj.AttrContainer.GetVal(40);
            if (skillInst.attacker.skillRangeType == 2)
                range += skillInst.attacker.AttrContainer.GetVal(39);
            double val = skillInst.attacker.AttrContainer.GetVal(2);
            // Besides the repeated filter and range tests, a target whose CURHP is at or above
            // MAXHP fails. The closing call to CheckFuncGuide also applies that method's attribute
            // 70 and state 4 tests.
            if ((skillInst.mSkillSDesc.mp_cost > 1E-05 && val < 0.1) || attrContainer.GetVal(UNIT_ATTR.CURHP) >= attrContainer.GetVal(UNIT_ATTR.MAXHP) || distSqr > range * range || !CheckFuncGuide(skillInst, targetObj))
                return false;
            // Re-selection runs only after every earlier test has passed and the timer has
            // exceeded a positive mCureReselectTick. For example, a tick of 1.0 and a timer of 1.2
            // reset the timer to 0 and ask GetBaseTargetAndPoint for a target. A different unit
            // fails the check, while no unit or the same unit keeps the current target.
            if (skillInst.mCureReselectTick > 0.0 && skillInst.mCureReselectTimer > skillInst.mCureReselectTick)
            {
                skillInst.mCureReselectTimer = 0.0;
                CSPoint2D outputPos = new CSPoint2D();
                CSPoint2D outputDir = new CSPoint2D();
                CSBattleUnit baseTargetAndPoint = CSSkillTargetProc.GetBaseTargetAndPoint(skillInst.mSkillSDesc.target_filter, skillInst.mSkillSDesc.target_filter_and, skillInst.mSkillSDesc.target_filter2, skillInst.mSkillSDesc.targeting_method, skillInst.attacker, skillInst.mSkillSDesc.targeting_method_param1, skillInst.mSkillSDesc.targeting_method_param2, skillInst.mSkillSDesc.targeting_method_param3, skillInst.mSkillSDesc.targeting_method_param4, skillInst.mSkillSDesc.id, ref outputPos, ref outputDir);
                if (baseTargetAndPoint != null && baseTargetAndPoint.netID != targetObj.netID)
                    return false;
            }
            if ((double)skillInst.mSkillSDesc.mp_cost > 1E-05)
            {
                double val2 = skillInst.attacker.AttrContainer.GetVal(2);
                if (val2 < 0.1)
                    return false;
            }
            return true;
        }

        private static bool CheckFuncMultGuide(CSBUCSkillInst skillInst, CSBattleUnit targetObj)
        {
            if (targetObj == null)
                return false;
            if (skillInst.attacker.StateCtrl.HasSimpleState(17))
                return false;
            if ((double)skillInst.mSkillSDesc.mp_cost > 1E-05 && skillInst.attacker.AttrContainer.GetVal(2) < 0.1)
                return false;
            List<CSBattleUnit> multTargets = skillInst.attacker.MultTargetsLogic.GetMultTargets();
            // hasGetMultTargetBefore is only ever set to true here. So an empty list fails only
            // after targets have been seen once; before that, an empty list falls through to the
            // final return and passes.
            if (multTargets.Count <= 0 && skillInst.hasGetMultTargetBefore)
                return false;
            if (multTargets.Count > 0)
                skillInst.hasGetMultTargetBefore = true;
            for (int index = 0; index < multTargets.Count; ++index)
            {
                // One usable target is enough: it must be non-null, have attribute 70 equal to 0
                // after truncation to int (so 0.5 counts as 0), and lack simple state 4.
                if (multTargets[index] != null && (int)multTargets[index].AttrContainer.GetVal(70) == 0 && !multTargets[index].StateCtrl.HasSimpleState(4))
                    return true;
            }
            // Reached when no target is usable: this gives false once targets have been seen, and
            // true while the list has been empty from the start.
            return !skillInst.hasGetMultTargetBefore;
        }
    }
}

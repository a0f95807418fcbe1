/*
 * Checks whether a guided (channelled) skill instance may keep working on its current target,
 * reached through the static funcs table by check type. Each check returns true only when every
 * test passes. All three first reject a null target or an attacker in simple state 17. The attack
 * and cure checks then test team and unit filters, selectability, the second filter, range and MP.
 * The cure check also calls the attack check and may rerun target selection on a timer kept on the
 * skill instance. The bouncing check looks at the attacker's multi-target list instead.
 */
using System;
using System.Collections.Generic;
using WELLANO;

namespace CSU1CS
{
    class CSGuideSkillBreakProc
    {
        /// <summary>
        /// The static constructor fills this with exactly three entries, keyed 1, 2 and 4; no other
        /// key has an entry.
        /// </summary>
        public static Dictionary<int, CheckSkillBreakFunc> funcs; //config skillinst.UpdateChecker


        /// <summary>
        /// 引导攻击
        /// </summary>
        private static bool CheckFuncGuide(CSBUCSkillInst skillInst, CSBattleUnit targetObj)
        {
            if (targetObj == null)
            {
                return false;
            }
            if (skillInst.attacker.StateCtrl.HasSimpleState(17))
            {
                return false;
            }

            int filterTeam, filterUnit;
            int casterTeam = (int)skillInst.attacker.AttrContainer.GetVal(52);
            int targetTeam = (int)targetObj.AttrContainer.GetVal(52);
            // The skill's target_filter is turned into a team mask and a unit mask relative to the
            // caster's team value. The target's team value must share at least one bit with the
            // team mask, and its unitFilter at least one bit with the unit mask.
            CSSkillTargetProc.TargetFilterToFilterInCellPartition(skillInst.mSkillSDesc.target_filter, casterTeam,
                            out filterTeam, out filterUnit);

            //Test 判断targetFilterInput是否符合技能要求一级基于符合技能点的额外筛选器
            if ((targetTeam & filterTeam) == 0 || (targetObj.unitFilter & filterUnit) == 0 ||
                !CSSkillTargetProc.TargetSelectable(targetObj) || !CSSkillTargetProc.SkillSelectable(skillInst.attacker, targetObj)
                || !CSSkillTargetProc.TargetFilterAgainWithParamAttacker(skillInst.attacker, targetObj, skillInst.mSkillSDesc.target_filter2))
            {
                return false;
            };

            //Test距离
            CSPoint2D targetPos = targetObj.GetCurPos();
            CSPoint2D casterPos = skillInst.attacker.GetCurPos();
            var gameTest = CSCGameDB.GetInstance().GetTestConf();
            // The allowed range is the skill range widened by the configured tolerance, plus
            // attribute 40 of both units. For example, range 5, tolerance 0.2 and 0.5 on each side
            // give 5*1.2+0.5+0.5 = 7.
            double range = skillInst.mSkillSDesc.range * (1 + gameTest.default_skill_tolerant) + skillInst.attacker.AttrContainer.GetVal(40) + targetObj.AttrContainer.GetVal(40);
            if (skillInst.attacker.skillRangeType == 2)
            {
                range += skillInst.attacker.AttrContainer.GetVal(39);
            }
            // Comparing squared values avoids a square root, and a target exactly at the range
            // limit still passes.
            if (range * range < CSPoint2D.DistanceSqr(casterPos, targetPos))
            {
                return false;
            }

            //Test 魔法值
            if (skillInst.mSkillSDesc.mp_cost > 1.0E-05)
            {
                // Only skills costing more than 1e-5 check MP. The caster needs at least 0.1 of
                // attribute 2 to pass, not the full cost.
                double mp = skillInst.attacker.AttrContainer.GetVal(2);
                if (mp < 0.1)
                {
                    return false;
                }
            }

            // Even in range, the target fails if attribute 70 is non-zero or it is in simple state
            // 4.
            return (targetObj.AttrContainer.GetVal(70) == 0
                && !targetObj.StateCtrl.HasSimpleState(4));
        }

        /// <summary>
        /// 引导治疗
        /// </summary>
        private static bool CheckFuncGuideCure(CSBUCSkillInst skillInst, CSBattleUnit targetObj)
        {
            if (targetObj == null)
            {
                return false;
            }
            if (skillInst.attacker.StateCtrl.HasSimpleState(17))
            {
                return false;
            }

            //test team
            int targetTeam = (int)targetObj.AttrContainer.GetVal(52);
            int filterTeam, filterUnit;
            // This is the same team and unit filter test as in the attack check, using the
            // caster's team value.
            CSSkillTargetProc.TargetFilterToFilterInCellPartition(skillInst.mSkillSDesc.target_filter, (int)skillInst.attacker.AttrContainer.GetVal(52),
                            out filterTeam, out filterUnit);

            //Test 判断targetFilterInput是否符合技能要求一级基于符合技能点的额外筛选器
            if ((targetTeam & filterTeam) == 0 || (targetObj.unitFilter & filterUnit) == 0 ||
                !CSSkillTargetProc.TargetSelectable(targetObj) || !CSSkillTargetProc.SkillSelectable(skillInst.attacker, targetObj)
                || !CSSkillTargetProc.TargetFilterAgainWithParamAttacker(skillInst.attacker, targetObj, skillInst.mSkillSDesc.target_filter2))
            {
                return false;
            };


            //Test距离和HP
            CSPoint2D casterPos = skillInst.attacker.GetCurPos();
            CSPoint2D targetPos = targetObj.GetCurPos();
            CSAttrContainer targetAttr = targetObj.AttrContainer;
            double distSqr = CSPoint2D.DistanceSqr(casterPos, targetPos);
            var gameTest = CSCGameDB.GetInstance().GetTestConf();
            // Range is built exactly as in the attack check, including the extra attribute 39 for
            // skillRangeType 2.
            double range = skillInst.mSkillSDesc.range * (1 + gameTest.default_skill_tolerant) + skillInst.attacker.AttrContainer.GetVal(40) + targetObj.AttrContainer.GetVal(40);
            if (skillInst.attacker.skillRangeType == 2)
            {
                range += skillInst.attacker.AttrContainer.GetVal(39);
            }

            //Test MP
            double mp = skillInst.attacker.AttrContainer.GetVal(2);
            // Healing stops once the target's HP reaches its max HP. Passing CheckFuncGuide is also
            // required, which re-runs the range and MP tests.
            if ((skillInst.mSkillSDesc.mp_cost > 1.0E-05 && mp < 0.1) || targetAttr.GetVal(UNIT_ATTR.CURHP) >= targetAttr.GetVal(UNIT_ATTR.MAXHP)
                || distSqr > range * range || !CheckFuncGuide(skillInst, targetObj))
            {
                return false;
            }

            //Test MultCrue 重新寻找的间隔不为0
            if (skillInst.mCureReselectTick > 0.0 && skillInst.mCureReselectTimer > skillInst.mCureReselectTick)
            {
                // Once the reselect timer exceeds a positive tick, the timer is reset and the
                // skill's normal targeting runs again. If that picks a different unit, the check
                // fails. If it finds no unit or the same unit, the current target is kept. For
                // example, with tick 0.5 and timer 0.6 the timer goes back to 0 and a lookup is
                // made.
                skillInst.mCureReselectTimer = 0.0;
                CSPoint2D baseTargetPos = new CSPoint2D();
                CSPoint2D dir = new CSPoint2D();
                CSBattleUnit t = CSSkillTargetProc.GetBaseTargetAndPoint(skillInst.mSkillSDesc.target_filter, skillInst.mSkillSDesc.target_filter_and,
                                skillInst.mSkillSDesc.target_filter2, skillInst.mSkillSDesc.targeting_method, skillInst.attacker,
                                skillInst.mSkillSDesc.targeting_method_param1, skillInst.mSkillSDesc.targeting_method_param2, skillInst.mSkillSDesc.targeting_method_param3,
                                skillInst.mSkillSDesc.targeting_method_param4, skillInst.mSkillSDesc.id,
                                ref baseTargetPos, ref dir);

                if (t != null && t.netID != targetObj.netID)
                {
                    return false;
                }
            }

            if (skillInst.mSkillSDesc.mp_cost > 1.0E-05)
            {
                // MP is read again here, after the reselect lookup.
                double mp_1 = skillInst.attacker.AttrContainer.GetVal(2);
                if (mp_1 < 0.1)
                {
                    return false;
                }
            }
            return true;
        }


        /// <summary>
        ///  跳弹类弹道
        /// </summary>
        private static bool CheckFuncMultGuide(CSBUCSkillInst skillInst, CSBattleUnit targetObj)
        {
            if (targetObj == null)
            {
                return false;
            }
            if (skillInst.attacker.StateCtrl.HasSimpleState(17))
            {
                return false;
            }


            if (skillInst.mSkillSDesc.mp_cost > 1.0E-05)
            {
                double mp = skillInst.attacker.AttrContainer.GetVal(2);
                if (mp < 0.1)
                {
                    return false;
                }
            }

            //Test checking mult targets, of at least one is available, return true
            var multTargets = skillInst.attacker.MultTargetsLogic.GetMultTargets();
            // An empty list fails only once this skill instance has seen targets before. On the
            // first empty list the flag is still clear, so control falls through and the check
            // passes at the end.
            if (multTargets.Count <= 0 && skillInst.hasGetMultTargetBefore)
            {
                return false;
            }
            if (multTargets.Count > 0)
            {
                // The flag stays set on the skill instance, so every later empty list fails.
                skillInst.hasGetMultTargetBefore = true;
            }
            for (int i = 0; i < multTargets.Count; i++)
            {
                // One usable candidate is enough: it must be non-null, have attribute 70 equal to
                // 0, and not be in simple state 4.
                if (multTargets[i] != null && (int)multTargets[i].AttrContainer.GetVal(70) == 0
                    && !multTargets[i].StateCtrl.HasSimpleState(4))
                {
                    return true;
                }
            }
            //Test if none of the multtaraget is available, then test common
            if (!skillInst.hasGetMultTargetBefore)
            {
                // This point is reached when no candidate passed. The check passes only if no
                // targets were ever found. For example, two candidates that are both in state 4
                // set the flag, loop without a match, and return false.
                return true;
            }
            return false;
        }

        /// <summary>
        /// Runs once before the class is first used, so funcs is filled before any lookup. Add
        /// would throw if a key appeared twice.
        /// </summary>
        static CSGuideSkillBreakProc()
        {
            var dict = new Dictionary<int, CheckSkillBreakFunc>();
            dict.Add(1, CheckFuncGuide);
            dict.Add(2, CheckFuncGuideCure);
            dict.Add(4, CheckFuncMultGuide);
            funcs = dict;
        }
    }
}

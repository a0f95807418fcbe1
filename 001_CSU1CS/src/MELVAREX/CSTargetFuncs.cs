/*
 * Chooses the unit and the point that a skill acts on. A static table maps each targeting mode to
 * one selector method, and all selectors share one delegate shape. Each selector reads the
 * attacker's state, writes the aim point through outPos, and returns the chosen unit, or null when
 * nothing qualifies; a few also write outDir. Most area selectors work the same way: they turn
 * targetFilter and the attacker's side into cell-partition filter values, query the attacker's
 * cellpartition for unit IDs inside a shape, resolve each ID through mgr, drop units that fail the
 * selectability and second-filter checks, and then rank the survivors. What param1 to param4 mean
 * differs per selector, and several selectors leave the caller's outPos unchanged when their
 * inputs are out of range.
 */
using System;
using System.Collections.Generic;

namespace CSU1CS
{
    /// <summary>
    /// Holds no instance state. Everything is reached through the static Funcs table, which the
    /// static constructor builds once.
    /// </summary>
    public class CSTargetFuncs
    {
        /// <summary>
        /// Indexed by the integer value of a CSSkillTargetFuncs mode. Slots the static constructor
        /// does not assign stay null, so invoking the slot of an unmapped mode throws
        /// NullReferenceException.
        /// </summary>
        public static TargetFunc[] Funcs;
        /// <summary>
        /// Runs once, before Funcs is first used. The array has 50 slots, so every mode value
        /// assigned below must lie between 0 and 49. A larger value makes this constructor throw,
        /// and the type then stays unusable (later access raises TypeInitializationException).
        /// </summary>
        static CSTargetFuncs()
        {
            Funcs = new TargetFunc[50];
            // Several mode names do not match their method names. For example, allinrange maps to
            // SelectTargetFilterInRange and MostFoward maps to SelectTargetMostFowaedInRange.
            // Follow the right-hand side to find the code that runs for a mode.
            Funcs[(int)CSSkillTargetFuncs.TARGET_METHOD_auto] = SelectTargetAuto;
            Funcs[(int)CSSkillTargetFuncs.TARGET_METHOD_myself] = SelectTargetMyself;
            Funcs[(int)CSSkillTargetFuncs.TARGET_METHOD_client_point] = SelectTargetClientPoint;
            Funcs[(int)CSSkillTargetFuncs.TARGET_METHOD_fixed_point] = SelectTargetFixedPoint;
            Funcs[(int)CSSkillTargetFuncs.TARGET_METHOD_basepointray] = SelectTargetBasePointRay;
            Funcs[(int)CSSkillTargetFuncs.TARGET_METHOD_use_selected_point] = SelectTargetUseSelectedPoint;
            Funcs[(int)CSSkillTargetFuncs.TARGET_METHOD_attr_lowest] = SelectTargetAttrLowest;
            Funcs[(int)CSSkillTargetFuncs.TARGET_METHOD_attr_ratio_lowest] = SelectTargetAttrRatioLowest;
            Funcs[(int)CSSkillTargetFuncs.TARGET_METHOD_to_cure] = SelectTargetToCure;
            Funcs[(int)CSSkillTargetFuncs.TARGET_METHOD_enemy_maximum] = SelectTargetEnemyMaximum;
            Funcs[(int)CSSkillTargetFuncs.TARGET_METHOD_aimultitarget] = SelectTargetAIMultiTarget;
            Funcs[(int)CSSkillTargetFuncs.TARGET_METHOD_shield_lowest] = SelectTargetShieldLowest;
            Funcs[(int)CSSkillTargetFuncs.TARGET_METHOD_allinrange] = SelectTargetFilterInRange;
            Funcs[(int)CSSkillTargetFuncs.TARGET_METHOD_aimultitarget_turn] = SelectTargetAIMultiTargetTurn;
            Funcs[(int)CSSkillTargetFuncs.TARGET_METHOD_shield_highest] = SelectTargetShieldHighest;
            Funcs[(int)CSSkillTargetFuncs.TARGET_METHOD_attr_highest] = SelectTargetAttrHighest;
            Funcs[(int)CSSkillTargetFuncs.TARGET_METHOD_selected_multi_targets] = SelectTargetSelectedMultiTargets;
            Funcs[(int)CSSkillTargetFuncs.TARGET_METHOD_mid_p1_p2] = SelectTargetMidMeAndTarget;
            Funcs[(int)CSSkillTargetFuncs.TARGET_METHOD_markcount_lowest] = SelectTargetMarkCountLowest;
            Funcs[(int)CSSkillTargetFuncs.TARGET_METHOD_AutoOffset] = SelectTargetAutoOffset;
            Funcs[(int)CSSkillTargetFuncs.TARGET_METHOD_MostFoward] = SelectTargetMostFowaedInRange;
            Funcs[(int)CSSkillTargetFuncs.TARGET_METHOD_AttrHighestRandom] = SelectTargetAttrHighestRandom;
            Funcs[(int)CSSkillTargetFuncs.TARGET_METHOD_HSClientPoint] = SelectTargetHSClientPoint;
            Funcs[(int)CSSkillTargetFuncs.TARGET_METHOD_AntiVisible] = SelectTargetAntiVisible;
            Funcs[(int)CSSkillTargetFuncs.TARGET_METHOD_ClientPointAttrHighest] = SelectTargetClientPointAttrHighest;
            Funcs[(int)CSSkillTargetFuncs.TARGET_METHOD_ClientSelectAllinrangeOrSelf] = SelectTargetFilterInRangeOrSelf;
            Funcs[(int)CSSkillTargetFuncs.TARGET_METHOD_sel_target_or_self] = SelectTargetClientTargetOrSelf;
            Funcs[(int)CSSkillTargetFuncs.TARGET_METHOD_skill_markcount_lowest] = SelectTargetSkillMarkLowest;
            Funcs[(int)CSSkillTargetFuncs.TARGET_METHOD_ForwardRectMaxEnemy] = SelectTargetForwardRectMaxEnemy;
            Funcs[(int)CSSkillTargetFuncs.TARGET_METHOD_ForwardRect] = SelectTargetForwardRect;
            Funcs[(int)CSSkillTargetFuncs.TARGET_METHOD_SetPoint] = SelectTargetSetPoint;
            Funcs[(int)CSSkillTargetFuncs.TARGET_METHOD_ObjMaximum] = SelectTargetObjEnemyMaximum;
            // Random and RandomForEjectionHurt differ only in their query. The ejection variant
            // forces targetFilter to 2 and uses param1 as the whole search radius.
            Funcs[(int)CSSkillTargetFuncs.TARGET_METHOD_Random] = SelectTargetRandom;
            Funcs[(int)CSSkillTargetFuncs.TARGET_METHOD_RandomForEjectionHurt] = SelectTargetRandomForEjection;
            Funcs[(int)CSSkillTargetFuncs.TARGET_METHOD_EffectAreaRandomSelectPoint] = SelectTargetEffectAreaRandom;
        }

        /// <summary>
        /// Shape shared by every selector. outPos and outDir are ref, so a selector can leave the
        /// caller's values untouched, and SelectTargetEffectAreaRandom reads outPos as its starting
        /// point. targetFilter and filterAnd drive the cell-partition query or TargetProp, and
        /// targetFilter2 is the second per-unit check. param1 to param4 are mode-specific, and only
        /// the skill-mark selector reads skillid. A null return means no target.
        /// </summary>
        public delegate CSBattleUnit TargetFunc(
                ref CSPoint2D outPos,
                ref CSPoint2D outDir,
                int targetFilter,
                int filterAnd,
                int targetFilter2,
                CSBattleUnit attacker,
                int param1,
                int param2,
                int param3,
                int param4,
                int skillid
            );

        /// <summary>
        /// Uses the attacker's current target as it is, with no range query. Checks run in this
        /// order: selectable, skill-selectable, not ghost, TargetProp with targetFilter and
        /// filterAnd, then targetFilter2. Any failure returns null and leaves outPos unchanged. On
        /// success outPos becomes the target's position; outDir is never written.
        /// </summary>
        static CSBattleUnit SelectTargetAuto(ref CSPoint2D outPos, ref CSPoint2D outDir, int targetFilter, int filterAnd, int targetFilter2, CSBattleUnit attacker, int param1, int param2, int param3, int param4, int skillid)
        {
            CSBattleUnit target = attacker.GetCurTarget();
            // The ghost-state check comes last in the || chain, so target.LuaData is read only
            // after both selectability checks have passed.
            if (!CSSkillTargetProc.TargetSelectable(target) || !CSSkillTargetProc.SkillSelectable(attacker, target)
                || target.LuaData.HasState(CSUnitState.CS_UNIT_STATE_GHOST))
            {
                return null;
            }
            if (!CSSkillTargetProc.TargetProp(target, targetFilter, attacker, filterAnd))
            {
                return null;
            }
            if (!CSSkillTargetProc.TargetFilterAgainWithParamAttacker(attacker, target, targetFilter2))
            {
                return null;
            }
            outPos.x = target.GetCurPosX();
            outPos.y = target.GetCurPosY();
            return target;
        }

        /// <summary>
        /// Same checks as SelectTargetAuto. Afterwards it can shift the aim point into the target's
        /// local frame, using the target's own facing rather than the attacker's.
        /// </summary>
        static CSBattleUnit SelectTargetAutoOffset(ref CSPoint2D outPos, ref CSPoint2D outDir, int targetFilter, int filterAnd, int targetFilter2, CSBattleUnit attacker, int param1, int param2, int param3, int param4, int skillid)
        {
            CSBattleUnit target = attacker.GetCurTarget();
            if (!CSSkillTargetProc.TargetSelectable(target) || !CSSkillTargetProc.SkillSelectable(attacker, target)
                || target.LuaData.HasState(CSUnitState.CS_UNIT_STATE_GHOST))
            {
                return null;
            }
            if (!CSSkillTargetProc.TargetProp(target, targetFilter, attacker, filterAnd))
            {
                return null;
            }
            if (!CSSkillTargetProc.TargetFilterAgainWithParamAttacker(attacker, target, targetFilter2))
            {
                return null;
            }
            outPos.x = target.GetCurPosX();
            outPos.y = target.GetCurPosY();
            // The offset applies only when both params are nonzero; param1 = 0 with param2 = 100
            // leaves the point on the target. param2 runs along the facing, and param1 runs along
            // the facing turned by 90 degrees. Example: facing (0,1), param1 = 50, param2 = 100
            // gives x += 0*100 - 1*50 = -50 and y += 0*50 + 1*100 = 100.
            if (param1 != 0 && param2 != 0)
            {
                var dir = target.GetCurDir();
                // Normalizing makes the offset lengths equal param1 and param2, whatever the
                // length of the vector GetCurDir returns.
                dir.Normalize();
                outPos.x = outPos.x + dir.x * param2 - dir.y * param1;
                outPos.y = outPos.y + dir.x * param1 + dir.y * param2;
            }
            return target;
        }

        /// <summary>
        /// Always returns the attacker and ignores targetFilter, filterAnd and targetFilter2. With
        /// both params at 0 the aim point is simply the attacker's current position.
        /// </summary>
        static CSBattleUnit SelectTargetMyself(ref CSPoint2D outPos, ref CSPoint2D outDir, int targetFilter, int filterAnd, int targetFilter2, CSBattleUnit attacker, int param1, int param2, int param3, int param4, int skillid)
        {
            outPos.x = attacker.GetCurPosX();
            outPos.y = attacker.GetCurPosY();
            // Here either param being nonzero is enough, unlike SelectTargetAutoOffset. param4
            // selects the frame. With 0 the offset is rotated by the attacker's facing (param2
            // forward, param1 sideways). Any other value adds param1 and param2 straight to world
            // x and y. Example: position (10,20), param1 = 5, param2 = 0, param4 = 1 gives
            // (15,20).
            if (param1 != 0 || param2 != 0)
            {
                if(param4 == 0)
                {
                var dir = attacker.GetCurDir();
                dir.Normalize();
                outPos.x = outPos.x + dir.x * param2 - dir.y * param1;
                outPos.y = outPos.y + dir.x * param1 + dir.y * param2;
                }
                else
                {
                    outPos.x = outPos.x + param1;
                    outPos.y = outPos.y + param2;
                }
            }
            return attacker;
        }

        /// <summary>
        /// Takes the point the manager holds for the attacker's own playerIdx and returns the
        /// attacker. No unit search or filtering happens, and outDir is left alone.
        /// </summary>
        static CSBattleUnit SelectTargetClientPoint(ref CSPoint2D outPos, ref CSPoint2D outDir, int targetFilter, int filterAnd, int targetFilter2, CSBattleUnit attacker, int param1, int param2, int param3, int param4, int skillid)
        {
           
            CSPoint2D point = attacker.mgr.PopPlayerClientPoint(attacker.playerIdx);
            outPos.x = point.x;
            outPos.y = point.y;
            return attacker;
        }

        /// <summary>
        /// Aims from a client point and gives a direction relative to a configured base position.
        /// playerIdx is a 1-based index into the test config's outbuilding_pos array.
        /// </summary>
        static CSBattleUnit SelectTargetBasePointRay(ref CSPoint2D outPos, ref CSPoint2D outDir, int targetFilter, int filterAnd, int targetFilter2, CSBattleUnit attacker, int param1, int param2, int param3, int param4, int skillid)
        {
            // 获取英雄基点的射线方向
            int sideType = (int)attacker.LuaData.GetUnitAttr(UnitAttr.UNIT_ATTR_BATTLE_SIDE_TYPE);
            int playerIdx = (int)attacker.LuaData.GetUnitAttr(UnitAttr.UNIT_ATTR_SELECT_POINT_PLAYERIDX);
            CSCTestConf conf = CSCGameDB.GetInstance().GetTestConf();
            // A playerIdx of 0, a negative one, or one above the array length skips the block.
            // outPos and outDir then keep the caller's values, and the attacker is still returned.
            if (playerIdx > 0 && playerIdx <= conf.outbuilding_pos.Length)
            {
                CSPoint2D dstPoint = conf.outbuilding_pos[playerIdx - 1];
                CSPoint2D point = attacker.mgr.PopPlayerClientPoint(playerIdx);
                outPos.x = point.x;
                outPos.y = point.y;
                // outDir runs from the base position to the client point and is not normalized, so
                // its length is the distance between them. Example: base (0,0) and point (30,40)
                // give outDir (30,40), length 50.
                outDir = point - dstPoint;
            }
            return attacker;
        }

        /// <summary>
        /// Like SelectTargetClientPoint, but the player index comes from the
        /// UNIT_ATTR_SELECT_POINT_PLAYERIDX attribute rather than the attacker's playerIdx field.
        /// No range check is made on that index here.
        /// </summary>
        static CSBattleUnit SelectTargetUseSelectedPoint(ref CSPoint2D outPos, ref CSPoint2D outDir, int targetFilter, int filterAnd, int targetFilter2, CSBattleUnit attacker, int param1, int param2, int param3, int param4, int skillid)
        {
            //根据目标点选取方式获取玩家序号
            int playerIdx = (int)attacker.LuaData.GetUnitAttr(UnitAttr.UNIT_ATTR_SELECT_POINT_PLAYERIDX);
            var point = attacker.mgr.PopPlayerClientPoint(playerIdx);
            outPos.x = point.x;
            outPos.y = point.y;
            return attacker;
        }

        /// <summary>
        /// Places the aim point relative to the born position of the attacker's side. The offset is
        /// mirrored for the second side.
        /// </summary>
        static CSBattleUnit SelectTargetFixedPoint(ref CSPoint2D outPos, ref CSPoint2D outDir, int targetFilter, int filterAnd, int targetFilter2, CSBattleUnit attacker, int param1, int param2, int param3, int param4, int skillid)
        {
            int sideType = (int)attacker.LuaData.GetUnitAttr(UnitAttr.UNIT_ATTR_BATTLE_SIDE_TYPE);
            CSCTestConf conf = CSCGameDB.GetInstance().GetTestConf();
            // Only side types up to 2 are handled; larger values leave outPos unchanged.
            // unitBornPoses is read 0-based, so side 1 uses entry 0 and side 2 uses entry 1.
            if (sideType <= 2)
            {
                CSPoint2D per = conf.unitBornPoses[sideType - 1];
                // Side 1 adds the params and side 2 subtracts them, so the same params give
                // mirrored points. Example: born point (100,200), param1 = 10, param2 = 5 gives
                // (110,205) for side 1 and (90,195) for side 2.
                if (sideType == 1)
                {
                    outPos.x = per.x + param1;
                    outPos.y = per.y + param2;
                }
                else
                {
                    outPos.x = per.x - param1;
                    outPos.y = per.y - param2;
                }
            }
            return attacker;
        }

        /// <summary>
        /// Picks a random eligible unit within the attacker's attack range plus the skill and
        /// radius bonuses. The attacker itself is excluded by its netID.
        /// </summary>
        static CSBattleUnit SelectTargetRandom(ref CSPoint2D outPos, ref CSPoint2D outDir, int targetFilter, int filterAnd, int targetFilter2, CSBattleUnit attacker, int param1, int param2, int param3, int param4, int skillid)
        {
            int filter; int filterIndex;
            // targetFilter and the attacker's UNIT_ATTR_BATTLE_SIDE_TYPE become the filter and
            // filterIndex values that the cell-partition query takes together with filterAnd.
            CSSkillTargetProc.TargetFilterToFilterInCellPartition(targetFilter, (int)attacker.LuaData.GetUnitAttr(UnitAttr.UNIT_ATTR_BATTLE_SIDE_TYPE), out filter, out filterIndex);
            CSPoint2D attackPos = attacker.GetCurPos();

            // Search radius = attack range + CalcSkillRangeAdd + UNIT_ATTR_RADIUS_ADD. Example:
            // range 400, skill add 50 and radius add 20 search 470 around the attacker.
            double radius = attacker.LuaData.GetUnitAttr(UnitAttr.UNIT_ATTR_ATK_RANGE) + CSSkillTargetProc.CalcSkillRangeAdd(attacker) + attacker.LuaData.GetUnitAttr(UnitAttr.UNIT_ATTR_RADIUS_ADD);
            // unitIDs comes from a shared pool, and GetUnitInCircle fills it by ref. Only the
            // first unitCount entries belong to this query.
            int[] unitIDs = CSBattleUnitArrayPool.AllocIntArrSkill();
            int unitCount = attacker.mgr.cellpartition.GetUnitInCircle(attackPos.x, attackPos.y, radius, ref unitIDs, filter, filterIndex,  filterAnd);
            List<CSBattleUnit> unitList = CSBattleUnitArrayPool.AllocUnitList();

            for (int i = 0; i < unitCount; i++)
            {
                var target = attacker.mgr.GetUnitByID(unitIDs[i]);
                // An ID may not resolve to a unit, so null is skipped. The attacker's own ID is
                // skipped so that it cannot pick itself.
                if (target == null || unitIDs[i] == attacker.netID)
                    continue;
                // Selectability and the skill check run before targetFilter2, and a unit must pass
                // all three to become a candidate.
                if (!CSSkillTargetProc.TargetSelectable(target) || !CSSkillTargetProc.SkillSelectable(attacker, target))
                {
                    continue;
                }
                if (!CSSkillTargetProc.TargetFilterAgainWithParamAttacker(attacker, target, targetFilter2))
                {
                    continue;
                }
                unitList.Add(target);
            }

            // With no survivors the method returns null, and outPos stays as the caller set it.
            if (unitList.Count <= 0)
            {
                return null;
            }

            // The int cast truncates the double from GetDouble. Example: 3 candidates and a draw
            // of 2.7 give index 2. The draw uses the attacker's own csRamdom, so it advances that
            // generator's state.
            CSBattleUnit tempUnit = unitList[(int)attacker.csRamdom.GetDouble(0, unitList.Count)];
            outPos = tempUnit.GetCurPos();
            return tempUnit;
        }

        static CSBattleUnit SelectTargetRandomForEjection(ref CSPoint2D outPos, ref CSPoint2D outDir, int targetFilter, int filterAnd, int targetFilter2, CSBattleUnit attacker, int param1, int param2, int param3, int param4, int skillid)
        {
            // The incoming targetFilter is overwritten, so the value passed for this mode has no
            // effect on the query.
            targetFilter = 2;
            int filter; int filterIndex;
            CSSkillTargetProc.TargetFilterToFilterInCellPartition(targetFilter, (int)attacker.LuaData.GetUnitAttr(UnitAttr.UNIT_ATTR_BATTLE_SIDE_TYPE), out filter, out filterIndex);
            CSPoint2D attackPos = attacker.GetCurPos();

            // param1 alone sets the radius here; attack range, CalcSkillRangeAdd and the radius
            // bonus are not added.
            double radius = param1;
            int[] unitIDs = CSBattleUnitArrayPool.AllocIntArrSkill();
            int unitCount = attacker.mgr.cellpartition.GetUnitInCircle(attackPos.x, attackPos.y, radius, ref unitIDs, filter, filterIndex, filterAnd);
            List<CSBattleUnit> unitList = CSBattleUnitArrayPool.AllocUnitList();

            for (int i = 0; i < unitCount; i++)
            {
                var target = attacker.mgr.GetUnitByID(unitIDs[i]);
                if (target == null || unitIDs[i] == attacker.netID)
                    continue;
                if (!CSSkillTargetProc.TargetSelectable(target) || !CSSkillTargetProc.SkillSelectable(attacker, target))
                {
                    continue;
                }
                if (!CSSkillTargetProc.TargetFilterAgainWithParamAttacker(attacker, target, targetFilter2))
                {
                    continue;
                }
                unitList.Add(target);
            }

            if (unitList.Count <= 0)
            {
                return null;
            }

            CSBattleUnit tempUnit = unitList[(int)attacker.csRamdom.GetDouble(0, unitList.Count)];
            outPos = tempUnit.GetCurPos();
            return tempUnit;
        }


        /// <summary>
        /// Returns the eligible unit in range with the lowest value of the attribute whose id is
        /// param1.
        /// </summary>
        static CSBattleUnit SelectTargetAttrLowest(ref CSPoint2D outPos, ref CSPoint2D outDir, int targetFilter, int filterAnd, int targetFilter2, CSBattleUnit attacker, int param1, int param2, int param3, int param4, int skillid)
        {
            int filter; int filterIndex;
            CSSkillTargetProc.TargetFilterToFilterInCellPartition(targetFilter, (int)attacker.LuaData.GetUnitAttr(UnitAttr.UNIT_ATTR_BATTLE_SIDE_TYPE), out filter, out filterIndex);
            CSPoint2D attackPos = attacker.GetCurPos();

            double radius = attacker.LuaData.GetUnitAttr(UnitAttr.UNIT_ATTR_ATK_RANGE) + CSSkillTargetProc.CalcSkillRangeAdd(attacker) + attacker.LuaData.GetUnitAttr(UnitAttr.UNIT_ATTR_RADIUS_ADD);
            int[] unitIDs = CSBattleUnitArrayPool.AllocIntArrSkill();
            int unitCount = attacker.mgr.cellpartition.GetUnitInCircle(attackPos.x, attackPos.y, radius, ref unitIDs, filter, filterIndex, filterAnd);
            List<CSBattleUnit> unitList = CSBattleUnitArrayPool.AllocUnitList();

            for (int i = 0; i < unitCount; i++)
            {
                var target = attacker.mgr.GetUnitByID(unitIDs[i]);
                if (target == null || unitIDs[i] == attacker.netID)
                    continue;
                if (!CSSkillTargetProc.TargetSelectable(target) || !CSSkillTargetProc.SkillSelectable(attacker, target))
                {
                    continue;
                }
                if (!CSSkillTargetProc.TargetFilterAgainWithParamAttacker(attacker, target, targetFilter2))
                {
                    continue;
                }
                unitList.Add(target);
            }

            if (unitList.Count <= 0)
            {
                return null;
            }

            // Ascending comparator, so index 0 holds the minimum. List.Sort is not stable, so when
            // several units tie on the lowest value, query order does not decide which one is
            // returned.
            unitList.Sort(
                    (a, b) =>
                    {
                        // param1 is passed directly as the attribute id, so the mode's
                        // configuration decides which attribute is compared.
                        double aval = a.LuaData.GetUnitAttr(param1);
                        double bval = b.LuaData.GetUnitAttr(param1);
                        if (aval > bval)
                            return 1;
                        if (aval < bval)
                            return -1;
                        return 0;
                    }
            );
            outPos = unitList[0].GetCurPos();
            return unitList[0];
        }

        /// <summary>
        /// Returns the current target unchanged but moves the aim point toward whichever of three
        /// directions has the most units around it. The enemy is checked only for null and
        /// targetFilter2, not for selectability or TargetProp.
        /// </summary>
        static CSBattleUnit SelectTargetEnemyMaximum(ref CSPoint2D outPos, ref CSPoint2D outDir, int targetFilter, int filterAnd, int targetFilter2, CSBattleUnit attacker, int param1, int param2, int param3, int param4, int skillid)
        {
            int filter; int filterIndex;
            CSSkillTargetProc.TargetFilterToFilterInCellPartition(targetFilter, (int)attacker.LuaData.GetUnitAttr(UnitAttr.UNIT_ATTR_BATTLE_SIDE_TYPE), out filter, out filterIndex);

            // 优先当前目标，检测当前目标方向上是否有最多的怪
            var enemy = attacker.GetCurtarget();
            // With no current target it returns null and leaves outPos untouched.
            if (enemy == null)
                return null;
            
            if (!CSSkillTargetProc.TargetFilterAgainWithParamAttacker(attacker, enemy, targetFilter2))
            {
                return null;
            }

            CSPoint2D enemyPos = enemy.GetCurPos();
            CSPoint2D attackerPos = attacker.GetCurPos();
            // dirPos runs from the attacker to the enemy. Its length is saved as distance before
            // normalizing, so every candidate point lies as far from the attacker as the enemy
            // does.
            CSPoint2D dirPos = CSPoint2D.Sub(enemyPos, attackerPos);
            var distance = dirPos.Length();
            dirPos.Normalize();

            var radius = (double)attacker.LuaData.GetUnitAttr(UnitAttr.UNIT_ATTR_ATK_RANGE);

            // Candidates are the direct direction and that direction rotated by 40 and by -40
            // through CSPoint2D.Rotate. Each is scaled back to distance and moved to the
            // attacker's position. Example: attacker (0,0) and enemy (300,0) put dirs[0] at
            // (300,0), with the other two also 300 away, one on each side.
            CSPoint2D[] dirs = new CSPoint2D[3];
            dirs[0] = dirPos;
            dirs[1] = CSPoint2D.Rotate(dirPos, 40);
            dirs[2] = CSPoint2D.Rotate(dirPos, -40);
            for (int i = 0; i < dirs.Length; i++)
            {
                dirs[i].Normalize();
                dirs[i] = dirs[i] * distance + attackerPos;
            }

            int maxUnitCount = 0;
            // outPos starts at the direct-direction point, so when no circle holds any unit the
            // aim stays there.
            outPos = dirs[0];
            for (int i = 0; i < dirs.Length; i++)
            {
                int[] unitIDs = CSBattleUnitArrayPool.AllocIntArrSkill();
                // param1 is the radius of the circle around each candidate point. The counts are
                // raw partition hits: no selectability or targetFilter2 check is applied to them.
                int unitCount = attacker.mgr.cellpartition.GetUnitInCircle(dirs[i].x, dirs[i].y, param1, ref unitIDs, filter, filterIndex, filterAnd);
                // Strict > means a tie keeps the earlier point, so the direct direction wins any
                // tie with the rotated ones.
                if (unitCount > maxUnitCount)
                {
                    maxUnitCount = unitCount;
                    outPos = dirs[i];
                }
            }

            return enemy;
        }

        /// <summary>
        /// Splits the area around the attacker into four sectors, each 90 wide, facing +x, -y, +y
        /// and -x at attack range. Returns a unit from the sector with the most raw hits.
        /// </summary>
        static CSBattleUnit SelectTargetObjEnemyMaximum(ref CSPoint2D outPos, ref CSPoint2D outDir, int targetFilter, int filterAnd, int targetFilter2, CSBattleUnit attacker, int param1, int param2, int param3, int param4, int skillid)
        {
            int filter; int filterIndex;
            CSSkillTargetProc.TargetFilterToFilterInCellPartition(targetFilter, (int)attacker.LuaData.GetUnitAttr(UnitAttr.UNIT_ATTR_BATTLE_SIDE_TYPE), out filter, out filterIndex);
            CSPoint2D attackerPos = attacker.GetCurPos();
            var radius = (double)attacker.LuaData.GetUnitAttr(UnitAttr.UNIT_ATTR_ATK_RANGE);

            // 取四个方向
            CSPoint2D[] dirs = new CSPoint2D[4];
            // Each offset has the length of the attack range, so each sector's facing point sits
            // on the range circle around the attacker.
            dirs[0] = new CSPoint2D(radius, 0);
            dirs[1] = new CSPoint2D(0, -radius);
            dirs[2] = new CSPoint2D(0, radius);
            dirs[3] = new CSPoint2D(-radius, 0);

            int maxUnitCount = 0;
            CSBattleUnit nearestUnit = null;

            for (int i = 0; i < 4; i++)
            {
                CSPoint2D curPos = attackerPos + dirs[i];
                int[] unitIDs = CSBattleUnitArrayPool.AllocIntArrSkill();
                // curPos is the point the sector faces. GetUnitInSector receives the attacker's
                // position as centre, the radius, this point and the width of 90.
                int unitCount = attacker.mgr.cellpartition.GetUnitInSector(attackerPos.x, attackerPos.y, radius, curPos.x, curPos.y, 90, ref unitIDs, filter, filterIndex, filterAnd);
                // Strict > keeps the first of tied sectors, in the order +x, -y, +y, -x. The count
                // includes units that would fail the per-unit checks.
                if (unitCount > maxUnitCount)
                {
                    maxUnitCount = unitCount;
                    // Within the new best sector, the first passing unit in the order the
                    // partition returned the IDs is taken; it is not chosen by distance. If none
                    // passes, nearestUnit keeps any unit found in an earlier sector.
                    for (int j = 0; j < unitCount; j++)
                    {
                        var target = attacker.mgr.GetUnitByID(unitIDs[j]);
                        if (target == null || unitIDs[j] == attacker.netID)
                            continue;
                        if (!CSSkillTargetProc.TargetSelectable(target) || !CSSkillTargetProc.SkillSelectable(attacker, target))
                        {
                            continue;
                        }
                        if (!CSSkillTargetProc.TargetFilterAgainWithParamAttacker(attacker, target, targetFilter2))
                        {
                            continue;
                        }
                        nearestUnit = target;
                        break;
                    }
                }
            }

            // Null when no sector produced a passing unit, including when all four counts were
            // zero.
            if(nearestUnit == null)
            {
                return null;
            }
            outPos = nearestUnit.GetCurPos();
            return nearestUnit;
        }

        /// <summary>
        /// Like SelectTargetAttrLowest, but ranks units by current value divided by maximum value
        /// for attribute param1.
        /// </summary>
        static CSBattleUnit SelectTargetAttrRatioLowest(ref CSPoint2D outPos, ref CSPoint2D outDir, int targetFilter, int filterAnd, int targetFilter2, CSBattleUnit attacker, int param1, int param2, int param3, int param4, int skillid)
        {
            int filter; int filterIndex;
            CSSkillTargetProc.TargetFilterToFilterInCellPartition(targetFilter, (int)attacker.LuaData.GetUnitAttr(UnitAttr.UNIT_ATTR_BATTLE_SIDE_TYPE), out filter, out filterIndex);
            CSPoint2D attackPos = attacker.GetCurPos();

            double radius = attacker.LuaData.GetUnitAttr(UnitAttr.UNIT_ATTR_ATK_RANGE) + CSSkillTargetProc.CalcSkillRangeAdd(attacker) + attacker.LuaData.GetUnitAttr(UnitAttr.UNIT_ATTR_RADIUS_ADD);
            int[] unitIDs = CSBattleUnitArrayPool.AllocIntArrSkill();
            int unitCount = attacker.mgr.cellpartition.GetUnitInCircle(attackPos.x, attackPos.y, radius, ref unitIDs, filter, filterIndex, filterAnd);
            List<CSBattleUnit> unitList = CSBattleUnitArrayPool.AllocUnitList();

            for (int i = 0; i < unitCount; i++)
            {
                var target = attacker.mgr.GetUnitByID(unitIDs[i]);
                if (target == null || unitIDs[i] == attacker.netID)
                    continue;
                if (!CSSkillTargetProc.TargetSelectable(target) || !CSSkillTargetProc.SkillSelectable(attacker, target))
                {
                    continue;
                }
                if (!CSSkillTargetProc.TargetFilterAgainWithParamAttacker(attacker, target, targetFilter2))
                {
                    continue;
                }
                unitList.Add(target);
            }

            if (unitList.Count <= 0)
            {
                return null;
            }

            unitList.Sort(
                    (a, b) =>
                    {
                        // Example: 30 of 100 gives 0.3, and 20 of 40 gives 0.5. The first unit
                        // sorts ahead even though its raw value is higher.
                        double aval = a.LuaData.GetUnitAttr(param1) / a.LuaData.GetUnitAttrMax(param1);
                        double bval = b.LuaData.GetUnitAttr(param1) / b.LuaData.GetUnitAttrMax(param1);
                        if (aval > bval)
                            return 1;
                        if (aval < bval)
                            return -1;
                        return 0;
                    }
            );
            outPos = unitList[0].GetCurPos();
            return unitList[0];
        }

        /// <summary>
        /// Chooses a unit to heal. Units that CanBeHealed rejects enter neither list, and the rest
        /// are split by current AP.
        /// </summary>
        static CSBattleUnit SelectTargetToCure(ref CSPoint2D outPos, ref CSPoint2D outDir, int targetFilter, int filterAnd, int targetFilter2, CSBattleUnit attacker, int param1, int param2, int param3, int param4, int skillid)
        {
            int filter; int filterIndex;
            CSSkillTargetProc.TargetFilterToFilterInCellPartition(targetFilter, (int)attacker.LuaData.GetUnitAttr(UnitAttr.UNIT_ATTR_BATTLE_SIDE_TYPE), out filter, out filterIndex);
            CSPoint2D attackPos = attacker.GetCurPos();

            double radius = attacker.LuaData.GetUnitAttr(UnitAttr.UNIT_ATTR_ATK_RANGE) + CSSkillTargetProc.CalcSkillRangeAdd(attacker) + attacker.LuaData.GetUnitAttr(UnitAttr.UNIT_ATTR_RADIUS_ADD);
            int[] unitIDs = CSBattleUnitArrayPool.AllocIntArrSkill();
            int unitCount = attacker.mgr.cellpartition.GetUnitInCircle(attackPos.x, attackPos.y, radius, ref unitIDs, filter, filterIndex, filterAnd);
            List<CSBattleUnit> unitList = CSBattleUnitArrayPool.AllocUnitList();
            List<CSBattleUnit> allStateList = CSBattleUnitArrayPool.AllocUnitList();

            for (int i = 0; i < unitCount; i++)
            {
                var target = attacker.mgr.GetUnitByID(unitIDs[i]);
                if (target == null || unitIDs[i] == attacker.netID)
                    continue;
                if (!CSSkillTargetProc.TargetSelectable(target) || !CSSkillTargetProc.SkillSelectable(attacker, target))
                {
                    continue;
                }
                if (!CSSkillTargetProc.TargetFilterAgainWithParamAttacker(attacker, target, targetFilter2))
                {
                    continue;
                }
                if (!target.CanBeHealed())
                    continue;

                // AP below 1 puts a unit in allStateList, which takes priority over every unit
                // with AP, whatever their health.
                if (target.LuaData.GetUnitAttr(UnitAttr.UNIT_ATTR_CUR_AP) < 1)
                    allStateList.Add(target);
                else
                    unitList.Add(target);

            }

            // Priority branch: among units with AP below 1, the one with the lowest CUR_BLOOD
            // ratio wins, and param1 and param2 are ignored.
            if (allStateList.Count > 0)
            {
                allStateList.Sort(
                    (a, b) =>
                    {
                        double aval = a.LuaData.GetUnitAttr(UnitAttr.UNIT_ATTR_CUR_BLOOD) / a.LuaData.GetUnitAttrMax(UnitAttr.UNIT_ATTR_CUR_BLOOD);
                        double bval = b.LuaData.GetUnitAttr(UnitAttr.UNIT_ATTR_CUR_BLOOD) / b.LuaData.GetUnitAttrMax(UnitAttr.UNIT_ATTR_CUR_BLOOD);
                        if (aval > bval)
                            return 1;
                        if (aval < bval)
                            return -1;
                        return 0;
                    }
                );
                outPos = allStateList[0].GetCurPos();
                return allStateList[0];
            }

            // Reached only when every candidate has AP of at least 1. An empty list here means
            // null.
            if (unitList.Count <= 0)
            {
                return null;
            }

            // The remaining units are ranked by the param1 ratio, lowest first.
            unitList.Sort(
                    (a, b) =>
                    {
                        double aval = a.LuaData.GetUnitAttr(param1) / a.LuaData.GetUnitAttrMax(param1);
                        double bval = b.LuaData.GetUnitAttr(param1) / b.LuaData.GetUnitAttrMax(param1);
                        if (aval > bval)
                            return 1;
                        if (aval < bval)
                            return -1;
                        return 0;
                    }
            );

            // Buff pass over the sorted list with buff id param2. The first unit without the buff
            // wins at once; otherwise the unit with the fewest layers wins. minVal == 0 lets the
            // first buffed unit seed the minimum. Example, sorted A (3 layers), B (1 layer), C (no
            // buff): A is taken, then B since 1 < 3, and C ends the loop, so C is returned.
            CSBattleUnit target_=  unitList[0];
            int minVal = 0;
            for (int i = 0; i < unitList.Count; i ++)
            {
                if (unitList[i].BuffCtrl.HasBuff(param2) == false)
                {
                    target_ = unitList[i];
                    break;
                }

                if (unitList[i].BuffCtrl.GetBuffLayer(param2) < minVal || minVal == 0)
                {
                    target_ = unitList[i];
                    minVal = unitList[i].BuffCtrl.GetBuffLayer(param2);
                }

            }

            outPos = target_.GetCurPos();
            return target_;
        }

        // 多目标攻击小怪
        static CSBattleUnit SelectTargetAIMultiTarget(ref CSPoint2D outPos, ref CSPoint2D outDir, int targetFilter, int filterAnd, int targetFilter2, CSBattleUnit attacker, int param1, int param2, int param3, int param4, int skillid)
        {
            // Only the first entry of the attacker's multi-target list is considered. If that
            // entry fails the checks, null is returned rather than trying the next one.
            // targetFilter and filterAnd are not used.
            List<CSBattleUnit> list = attacker.MultTargetsLogic.GetMultTargets();
            if (list.Count == 0)
            {
                return null;
            }
            CSBattleUnit target = list[0];
            if(target == null || !CSSkillTargetProc.TargetSelectable(target) || !CSSkillTargetProc.SkillSelectable(attacker, target)
                || !CSSkillTargetProc.TargetFilterAgainWithParamAttacker(attacker, target, targetFilter2))
            {
                return null;
            }
            outPos = target.GetCurPos();
            return target;
        }

        // 多目标攻击小怪轮流攻击
        static CSBattleUnit SelectTargetAIMultiTargetTurn(ref CSPoint2D outPos, ref CSPoint2D outDir, int targetFilter, int filterAnd, int targetFilter2, CSBattleUnit attacker, int param1, int param2, int param3, int param4, int skillid)
        {
            List<CSBattleUnit> list = attacker.MultTargetsLogic.GetMultTargets();
            if (list.Count == 0)
            {
                return null;
            }
            // param1 acts as a rotating counter: the entry at param1 modulo the list size is used.
            // Example: param1 = 5 with 3 entries picks index 2. If that entry fails the checks,
            // null is returned.
            int idx = param1 % list.Count;
            CSBattleUnit target = list[idx];
            if (target == null || !CSSkillTargetProc.TargetSelectable(target) || !CSSkillTargetProc.SkillSelectable(attacker, target)
                || !CSSkillTargetProc.TargetFilterAgainWithParamAttacker(attacker, target, targetFilter2))
            {
                return null;
            }
            outPos = target.GetCurPos();
            return target;
        }

        /// <summary>
        /// Returns the eligible unit with the smallest shield, among units whose shield is still
        /// below their UNIT_ATTR_SHIELD_SELECT_MAX.
        /// </summary>
        static CSBattleUnit SelectTargetShieldLowest(ref CSPoint2D outPos, ref CSPoint2D outDir, int targetFilter, int filterAnd, int targetFilter2, CSBattleUnit attacker, int param1, int param2, int param3, int param4, int skillid)
        {
            int filter; int filterIndex;
            CSSkillTargetProc.TargetFilterToFilterInCellPartition(targetFilter, (int)attacker.LuaData.GetUnitAttr(UnitAttr.UNIT_ATTR_BATTLE_SIDE_TYPE), out filter, out filterIndex);
            CSPoint2D attackPos = attacker.GetCurPos();

            double radius = attacker.LuaData.GetUnitAttr(UnitAttr.UNIT_ATTR_ATK_RANGE) + CSSkillTargetProc.CalcSkillRangeAdd(attacker) + attacker.LuaData.GetUnitAttr(UnitAttr.UNIT_ATTR_RADIUS_ADD);
            int[] unitIDs = CSBattleUnitArrayPool.AllocIntArrSkill();
            int unitCount = attacker.mgr.cellpartition.GetUnitInCircle(attackPos.x, attackPos.y, radius, ref unitIDs, filter, filterIndex, filterAnd);
            List<CSBattleUnit> unitList = CSBattleUnitArrayPool.AllocUnitList();

            for (int i = 0; i < unitCount; i++)
            {
                var target = attacker.mgr.GetUnitByID(unitIDs[i]);
                if (target == null || unitIDs[i] == attacker.netID)
                    continue;
                if (!CSSkillTargetProc.TargetSelectable(target) || !CSSkillTargetProc.SkillSelectable(attacker, target))
                {
                    continue;
                }
                if (!CSSkillTargetProc.TargetFilterAgainWithParamAttacker(attacker, target, targetFilter2))
                {
                    continue;
                }

                double allShield = target.LuaData.GetUnitAttr(UnitAttr.UNIT_ATTR_SHIELD);
                // Units at or above their selection cap are excluded. Example: shield 500 with a
                // cap of 500 is skipped, while 499 is kept.
                if (allShield >= target.LuaData.GetUnitAttr(UnitAttr.UNIT_ATTR_SHIELD_SELECT_MAX))
                {
                    continue;
                }
                unitList.Add(target);
            }

            if (unitList.Count <= 0)
            {
                return null;
            }


            // Ascending comparator, so index 0 holds the lowest shield. Ties are resolved by the
            // unstable sort, not by query order.
            unitList.Sort(
                    (a, b) =>
                    {
                        double aval = a.LuaData.GetUnitAttr(UnitAttr.UNIT_ATTR_SHIELD);
                        double bval = b.LuaData.GetUnitAttr(UnitAttr.UNIT_ATTR_SHIELD);
                        if (aval > bval)
                            return 1;
                        if (aval < bval)
                            return -1;
                        return 0;
                    }
            );
            outPos = unitList[0].GetCurPos();
            return unitList[0];
        }

        /// <summary>
        /// Returns the first unit found within param1 plus the skill and radius bonuses, and passes
        /// over side type 4 when another unit follows.
        /// </summary>
        static CSBattleUnit SelectTargetFilterInRange(ref CSPoint2D outPos, ref CSPoint2D outDir, int targetFilter, int filterAnd, int targetFilter2, CSBattleUnit attacker, int param1, int param2, int param3, int param4, int skillid)
        {
            int filter; int filterIndex;
            CSSkillTargetProc.TargetFilterToFilterInCellPartition(targetFilter, (int)attacker.LuaData.GetUnitAttr(UnitAttr.UNIT_ATTR_BATTLE_SIDE_TYPE), out filter, out filterIndex);
            CSPoint2D attackPos = attacker.GetCurPos();

            // param1 replaces the attack range here; the bonuses are still added.
            double radius = param1 + CSSkillTargetProc.CalcSkillRangeAdd(attacker) + attacker.LuaData.GetUnitAttr(UnitAttr.UNIT_ATTR_RADIUS_ADD);
            int[] unitIDs = CSBattleUnitArrayPool.AllocIntArrSkill();
            int unitCount = attacker.mgr.cellpartition.GetUnitInCircle(attackPos.x, attackPos.y, radius, ref unitIDs, filter, filterIndex, filterAnd);
            
            CSBattleUnit hotTarget = null;
            List<CSBattleUnit> targetList = CSBattleUnitArrayPool.AllocUnitList();
            for (int i = 0; i < unitCount; i++)
            {
                var target = attacker.mgr.GetUnitByID(unitIDs[i]);
                // Unlike most selectors here, this loop does not skip the attacker's own ID, so
                // the attacker can be returned if it passes the filters.
                if (target == null)
                    continue;
                if (!CSSkillTargetProc.TargetSelectable(target) || !CSSkillTargetProc.SkillSelectable(attacker, target))
                {
                    continue;
                }
                if (!CSSkillTargetProc.TargetFilterAgainWithParamAttacker(attacker, target, targetFilter2))
                {
                    continue;
                }
                // Units flagged UNIT_BOOL_CAN_NOT_BE_ATTACKED are skipped.
                if (target.GetBool(UnitBoolean.UNIT_BOOL_CAN_NOT_BE_ATTACKED))
                {
                    continue;
                }
                // A passing unit of side type 4 is remembered, but the scan continues; any other
                // side type ends the scan. The result is the first passing unit not on side 4, or
                // else the last passing side-4 unit. Example: passing sides [4, 4, 1] return the
                // side-1 unit, and [4, 4] returns the second unit.
                hotTarget = target;
                if (target.LuaData.GetUnitAttr(UnitAttr.UNIT_ATTR_BATTLE_SIDE_TYPE) != 4)
                    break;
            }

            if (hotTarget == null)
                return null;

            outPos = hotTarget.GetCurPos();
            return hotTarget;
        }

        /// <summary>
        /// Returns the unit with the largest positive shield that does not already carry buff
        /// param1.
        /// </summary>
        static CSBattleUnit SelectTargetShieldHighest(ref CSPoint2D outPos, ref CSPoint2D outDir, int targetFilter, int filterAnd, int targetFilter2, CSBattleUnit attacker, int param1, int param2, int param3, int param4, int skillid)
        {
            int filter; int filterIndex;
            CSSkillTargetProc.TargetFilterToFilterInCellPartition(targetFilter, (int)attacker.LuaData.GetUnitAttr(UnitAttr.UNIT_ATTR_BATTLE_SIDE_TYPE), out filter, out filterIndex);
            CSPoint2D attackPos = attacker.GetCurPos();

            double radius = attacker.LuaData.GetUnitAttr(UnitAttr.UNIT_ATTR_ATK_RANGE) + CSSkillTargetProc.CalcSkillRangeAdd(attacker) + attacker.LuaData.GetUnitAttr(UnitAttr.UNIT_ATTR_RADIUS_ADD);
            int[] unitIDs = CSBattleUnitArrayPool.AllocIntArrSkill();
            int unitCount = attacker.mgr.cellpartition.GetUnitInCircle(attackPos.x, attackPos.y, radius, ref unitIDs, filter, filterIndex, filterAnd);
            List<CSBattleUnit> unitList = CSBattleUnitArrayPool.AllocUnitList();

            for (int i = 0; i < unitCount; i++)
            {
                var target = attacker.mgr.GetUnitByID(unitIDs[i]);
                if (target == null || unitIDs[i] == attacker.netID)
                    continue;
                if (!CSSkillTargetProc.TargetSelectable(target) || !CSSkillTargetProc.SkillSelectable(attacker, target))
                {
                    continue;
                }
                if (!CSSkillTargetProc.TargetFilterAgainWithParamAttacker(attacker, target, targetFilter2))
                {
                    continue;
                }
                // Units with no shield and units already holding buff param1 are left out.
                if(target.LuaData.GetUnitAttr(UnitAttr.UNIT_ATTR_SHIELD) <= 0 || target.BuffCtrl.HasBuff(param1))
                {
                    continue;
                }
                unitList.Add(target);
            }

            if (unitList.Count <= 0)
            {
                return null;
            }


            // Descending comparator, so index 0 holds the largest shield.
            unitList.Sort(
                    (a, b) =>
                    {
                        double aval = a.LuaData.GetUnitAttr(UnitAttr.UNIT_ATTR_SHIELD);
                        double bval = b.LuaData.GetUnitAttr(UnitAttr.UNIT_ATTR_SHIELD);
                        if (aval > bval)
                            return -1;
                        if (aval < bval)
                            return 1;
                        return 0;
                    }
            );
            outPos = unitList[0].GetCurPos();
            return unitList[0];
        }

        /// <summary>
        /// Searches within param2 plus the bonuses, ranks by attribute param1 with the highest
        /// first, and then prefers units lacking buff param3.
        /// </summary>
        static CSBattleUnit SelectTargetAttrHighest(ref CSPoint2D outPos, ref CSPoint2D outDir, int targetFilter, int filterAnd, int targetFilter2, CSBattleUnit attacker, int param1, int param2, int param3, int param4, int skillid)
        {
            int filter; int filterIndex;
            CSSkillTargetProc.TargetFilterToFilterInCellPartition(targetFilter, (int)attacker.LuaData.GetUnitAttr(UnitAttr.UNIT_ATTR_BATTLE_SIDE_TYPE), out filter, out filterIndex);
            CSPoint2D attackPos = attacker.GetCurPos();

            // param2, not attack range, sets the base radius; param1 is the attribute id used for
            // ranking.
            double radius = param2 + CSSkillTargetProc.CalcSkillRangeAdd(attacker) + attacker.LuaData.GetUnitAttr(UnitAttr.UNIT_ATTR_RADIUS_ADD);
            int[] unitIDs = CSBattleUnitArrayPool.AllocIntArrSkill();
            int unitCount = attacker.mgr.cellpartition.GetUnitInCircle(attackPos.x, attackPos.y, radius, ref unitIDs, filter, filterIndex, filterAnd);
            List<CSBattleUnit> unitList = CSBattleUnitArrayPool.AllocUnitList();

            for (int i = 0; i < unitCount; i++)
            {
                var target = attacker.mgr.GetUnitByID(unitIDs[i]);
                if (target == null || unitIDs[i] == attacker.netID)
                    continue;
                if (!CSSkillTargetProc.TargetSelectable(target) || !CSSkillTargetProc.SkillSelectable(attacker, target))
                {
                    continue;
                }
                if (!CSSkillTargetProc.TargetFilterAgainWithParamAttacker(attacker, target, targetFilter2))
                {
                    continue;
                }
                unitList.Add(target);
            }

            if (unitList.Count <= 0)
            {
                return null;
            }

            // Descending comparator, so the highest attribute value comes first.
            unitList.Sort(
                    (a, b) =>
                    {
                        double aval = a.LuaData.GetUnitAttr(param1);
                        double bval = b.LuaData.GetUnitAttr(param1);
                        if (aval > bval)
                            return -1;
                        if (aval < bval)
                            return 1;
                        return 0;
                    }
            );

            // Same buff pass as SelectTargetToCure, with buff id param3. The highest-ranked unit
            // without the buff wins; otherwise the unit with the fewest layers wins. Strict <
            // gives ties to the higher-ranked unit.
            CSBattleUnit target_ = unitList[0];
            int minVal = 0;
            for (int i = 0; i < unitList.Count; i++)
            {
                if (unitList[i].BuffCtrl.HasBuff(param3) == false)
                {
                    target_ = unitList[i];
                    break;
                }

                if (unitList[i].BuffCtrl.GetBuffLayer(param3) < minVal || minVal == 0)
                {
                    target_ = unitList[i];
                    minVal = unitList[i].BuffCtrl.GetBuffLayer(param3);
                }

            }

            outPos = target_.GetCurPos();
            return target_;

        }

        /// <summary>
        /// Scans the attacker's multi-target list in order and returns the first entry that is
        /// alive and passes targetFilter2 and both selectability checks. Unlike
        /// SelectTargetAIMultiTarget, a failing entry is skipped instead of ending the search.
        /// </summary>
        static CSBattleUnit SelectTargetSelectedMultiTargets(ref CSPoint2D outPos, ref CSPoint2D outDir, int targetFilter, int filterAnd, int targetFilter2, CSBattleUnit attacker, int param1, int param2, int param3, int param4, int skillid)
        {
            List<CSBattleUnit> targetList = CSBattleUnitArrayPool.AllocUnitList();
            List<CSBattleUnit> items = attacker.MultTargetsLogic.GetMultTargets();
            for(int i = 0;i < items.Count;++i)
            {
                CSBattleUnit curUnit = items[i];
                // An entry counts as dead when UNIT_ATTR_DEAD in its AttrContainer is nonzero. A
                // null container is skipped before GetVal is called, thanks to the short-circuit
                // ||.
                if(curUnit == null || curUnit.AttrContainer == null || curUnit.AttrContainer.GetVal(UnitAttr.UNIT_ATTR_DEAD) != 0.0f||!CSSkillTargetProc.TargetFilterAgainWithParamAttacker(attacker, curUnit, targetFilter2))
                {
                    continue;
                }
                if (!CSSkillTargetProc.TargetSelectable(curUnit) || !CSSkillTargetProc.SkillSelectable(attacker, curUnit))
                {
                    continue;
                }
                targetList.Add(curUnit);
            }
            if(targetList.Count > 0)
            {
                // The position is copied field by field into outPos; outDir is not written.
                CSPoint2D tempPos = targetList[0].GetCurPos();
                outPos.x = tempPos.x;
                outPos.y = tempPos.y;
                return targetList[0];
            }
            return null;               
        }

        /// <summary>
        /// Applies the same checks as SelectTargetAuto to the current target, but aims at the point
        /// CSPoint2D.MidPoint gives for the target's and the attacker's positions. The returned
        /// unit is still the target.
        /// </summary>
        static CSBattleUnit SelectTargetMidMeAndTarget(ref CSPoint2D outPos, ref CSPoint2D outDir, int targetFilter, int filterAnd, int targetFilter2, CSBattleUnit attacker, int param1, int param2, int param3, int param4, int skillid)
        {
            CSBattleUnit target = attacker.GetCurTarget();
            if (!CSSkillTargetProc.TargetSelectable(target) || !CSSkillTargetProc.SkillSelectable(attacker, target)
                || target.LuaData.HasState(CSUnitState.CS_UNIT_STATE_GHOST))
            {
                return null;
            }
            if (!CSSkillTargetProc.TargetProp(target, targetFilter, attacker, filterAnd))
            {
                return null;
            }
            if (!CSSkillTargetProc.TargetFilterAgainWithParamAttacker(attacker, target, targetFilter2))
            {
                return null;
            }

            outPos = CSPoint2D.MidPoint(target.GetCurPos(), attacker.GetCurPos());
            return target;
        }

        /// <summary>
        /// Within attack range plus the bonuses, prefers a unit without buff param2; otherwise it
        /// takes the unit with the fewest layers of that buff.
        /// </summary>
        static CSBattleUnit SelectTargetMarkCountLowest(ref CSPoint2D outPos, ref CSPoint2D outDir, int targetFilter, int filterAnd, int targetFilter2, CSBattleUnit attacker, int param1, int param2, int param3, int param4, int skillid)
        {
            int filter; int filterIndex;
            CSSkillTargetProc.TargetFilterToFilterInCellPartition(targetFilter, (int)attacker.LuaData.GetUnitAttr(UnitAttr.UNIT_ATTR_BATTLE_SIDE_TYPE), out filter, out filterIndex);
            CSPoint2D attackPos = attacker.GetCurPos();

            double radius = attacker.LuaData.GetUnitAttr(UnitAttr.UNIT_ATTR_ATK_RANGE) + CSSkillTargetProc.CalcSkillRangeAdd(attacker) + attacker.LuaData.GetUnitAttr(UnitAttr.UNIT_ATTR_RADIUS_ADD);
            int[] unitIDs = CSBattleUnitArrayPool.AllocIntArrSkill();
            int unitCount = attacker.mgr.cellpartition.GetUnitInCircle(attackPos.x, attackPos.y, radius, ref unitIDs, filter, filterIndex, filterAnd);
            List<CSBattleUnit> unitList = CSBattleUnitArrayPool.AllocUnitList();

            for (int i = 0; i < unitCount; i++)
            {
                var target = attacker.mgr.GetUnitByID(unitIDs[i]);
                if (target == null || unitIDs[i] == attacker.netID)
                    continue;
                if (!CSSkillTargetProc.TargetSelectable(target) || !CSSkillTargetProc.SkillSelectable(attacker, target))
                {
                    continue;
                }
                if (!CSSkillTargetProc.TargetFilterAgainWithParamAttacker(attacker, target, targetFilter2))
                {
                    continue;
                }
                unitList.Add(target);
            }

            if (unitList.Count <= 0)
            {
                return null;
            }

            //取有某个Buff目标中层数最小的，优先选择没有Buff的
            CSBattleUnit hotTarget = unitList[0];
            // Unlike the attribute selectors, the list is not sorted first, so "first" means the
            // order GetUnitInCircle returned. beSelectCount == 0 lets the first buffed unit seed
            // the minimum, and strict < keeps the earlier unit on ties.
            int beSelectCount = 0;
            for (int i = 0; i < unitList.Count; i++)
            {
                if (unitList[i].BuffCtrl.HasBuff(param2) == false)
                {
                    hotTarget = unitList[i];
                    break;
                }
                
                if (unitList[i].BuffCtrl.GetBuffLayer(param2) < beSelectCount || beSelectCount == 0)
                {
                    hotTarget = unitList[i];
                    beSelectCount = unitList[i].BuffCtrl.GetBuffLayer(param2);
                }
                
            }

            outPos = hotTarget.GetCurPos();
            return hotTarget;
        }

        /// <summary>
        /// Among eligible units in range, returns the one with the largest x for a LEFT-side
        /// attacker or the smallest x for a RIGHT-side attacker.
        /// </summary>
        static CSBattleUnit SelectTargetMostFowaedInRange(ref CSPoint2D outPos, ref CSPoint2D outDir, int targetFilter, int filterAnd, int targetFilter2, CSBattleUnit attacker, int param1, int param2, int param3, int param4, int skillid)
        {
            int filter; int filterIndex;
            CSSkillTargetProc.TargetFilterToFilterInCellPartition(targetFilter, (int)attacker.LuaData.GetUnitAttr(UnitAttr.UNIT_ATTR_BATTLE_SIDE_TYPE), out filter, out filterIndex);
            CSPoint2D attackPos = attacker.GetCurPos();

            double radius = attacker.LuaData.GetUnitAttr(UnitAttr.UNIT_ATTR_ATK_RANGE) + CSSkillTargetProc.CalcSkillRangeAdd(attacker) + attacker.LuaData.GetUnitAttr(UnitAttr.UNIT_ATTR_RADIUS_ADD);
            int[] unitIDs = CSBattleUnitArrayPool.AllocIntArrSkill();
            int unitCount = attacker.mgr.cellpartition.GetUnitInCircle(attackPos.x, attackPos.y, radius, ref unitIDs, filter, filterIndex, filterAnd);
            List<CSBattleUnit> unitList = CSBattleUnitArrayPool.AllocUnitList();
            for (int i = 0; i < unitCount; i++)
            {
                var target = attacker.mgr.GetUnitByID(unitIDs[i]);
                if (target == null || unitIDs[i] == attacker.netID)
                    continue;
                if (!CSSkillTargetProc.TargetSelectable(target) || !CSSkillTargetProc.SkillSelectable(attacker, target))
                {
                    continue;
                }
                if (!CSSkillTargetProc.TargetFilterAgainWithParamAttacker(attacker, target, targetFilter2))
                {
                    continue;
                }
                unitList.Add(target);
            }

            if (unitList.Count <= 0)
            {
                return null;
            }

            // The first candidate seeds the comparison, so for any other side type the loop
            // changes nothing and unitList[0] is returned.
            CSBattleUnit hotTarget = unitList[0];
            CSPoint2D targetPos = hotTarget.GetCurPos();

            //buffer声明sideType是英雄的阵营类型
            var sideType = (int)attacker.LuaData.GetUnitAttr(UnitAttr.UNIT_ATTR_BATTLE_SIDE_TYPE);

            // Strict comparisons keep the earlier unit on ties. Example for LEFT: units at x 100,
            // 250 and 180 return the unit at 250.
            for (int i = 0; i < unitList.Count; i++)
            {
                if (sideType == (int)UnitBattleSideType.UNIT_BSIDE_LEFT && unitList[i].GetCurPosX() > targetPos.x)
                {
                    hotTarget = unitList[i];
                    targetPos = unitList[i].GetCurPos();
                }

                if (sideType == (int)UnitBattleSideType.UNIT_BSIDE_RIGHT && unitList[i].GetCurPosX() < targetPos.x)
                {
                    hotTarget = unitList[i];
                    targetPos = unitList[i].GetCurPos();
                }
            }

            outPos = targetPos;
            return hotTarget;
        }

        // 选择属性高随机
        static CSBattleUnit SelectTargetAttrHighestRandom(ref CSPoint2D outPos, ref CSPoint2D outDir, int targetFilter, int filterAnd, int targetFilter2, CSBattleUnit attacker, int param1, int param2, int param3, int param4, int skillid)
        {
            // Ranks by attribute param1 with the highest first. Depending on param4, it then
            // either runs the fixed buff pass on buff param3 or draws at random among the top
            // units that lack that buff.
            int filter; int filterIndex;
            CSSkillTargetProc.TargetFilterToFilterInCellPartition(targetFilter, (int)attacker.LuaData.GetUnitAttr(UnitAttr.UNIT_ATTR_BATTLE_SIDE_TYPE), out filter, out filterIndex);
            CSPoint2D attackPos = attacker.GetCurPos();

            double radius = attacker.LuaData.GetUnitAttr(UnitAttr.UNIT_ATTR_ATK_RANGE) + CSSkillTargetProc.CalcSkillRangeAdd(attacker) + attacker.LuaData.GetUnitAttr(UnitAttr.UNIT_ATTR_RADIUS_ADD);
            int[] unitIDs = CSBattleUnitArrayPool.AllocIntArrSkill();
            int unitCount = attacker.mgr.cellpartition.GetUnitInCircle(attackPos.x, attackPos.y, radius, ref unitIDs, filter, filterIndex, filterAnd);
            List<CSBattleUnit> unitList = CSBattleUnitArrayPool.AllocUnitList();

            for (int i = 0; i < unitCount; i++)
            {
                var target = attacker.mgr.GetUnitByID(unitIDs[i]);
                if (target == null || unitIDs[i] == attacker.netID)
                    continue;
                if (!CSSkillTargetProc.TargetSelectable(target) || !CSSkillTargetProc.SkillSelectable(attacker, target))
                {
                    continue;
                }
                if (!CSSkillTargetProc.TargetFilterAgainWithParamAttacker(attacker, target, targetFilter2))
                {
                    continue;
                }
                unitList.Add(target);
            }

            if (unitList.Count <= 0)
            {
                return null;
            }

            unitList.Sort(
                    (a, b) =>
                    {
                        double aval = a.LuaData.GetUnitAttr(param1);
                        double bval = b.LuaData.GetUnitAttr(param1);
                        if (aval > bval)
                            return -1;
                        if (aval < bval)
                            return 1;
                        return 0;
                    }
            );

            CSBattleUnit target_ = unitList[0];
            // noBuffList keeps the sorted order, so its front holds the highest-attribute units
            // without buff param3.
            List<CSBattleUnit> noBuffList = CSBattleUnitArrayPool.AllocUnitList();
            for (int i = 0; i < unitList.Count; i++)
            {
                if (unitList[i].BuffCtrl.HasBuff(param3) == false)
                {
                    noBuffList.Add(unitList[i]);
                }
            }

            // Falls back to the SelectTargetAttrHighest pass when no unit lacks the buff, or when
            // param4 <= 0 turns the random draw off. With noBuffList empty, every unit has the
            // buff, so the pass picks the one with the fewest layers.
            if (noBuffList.Count <= 0 || param4 <= 0)
            {
                int minVal = 0;
                for (int i = 0; i < unitList.Count; i++)
                {
                    if (unitList[i].BuffCtrl.HasBuff(param3) == false)
                    {
                        target_ = unitList[i];
                        break;
                    }

                    if (unitList[i].BuffCtrl.GetBuffLayer(param3) < minVal || minVal == 0)
                    {
                        target_ = unitList[i];
                        minVal = unitList[i].BuffCtrl.GetBuffLayer(param3);
                    }
                }
            }
            else
            {
                // param4 caps how far down the no-buff ranking the draw may reach, and Count - 1
                // keeps the bound on the last valid index. Example: 5 units without the buff and
                // param4 = 2 give cnt = 2, so idx comes from csRamdom.Get(0, 2). With a single
                // such unit, cnt is 0.
                int cnt = Math.Min(noBuffList.Count - 1, param4);
                int idx = attacker.csRamdom.Get(0, cnt);
                target_ = noBuffList[idx];
            }
            
            outPos = target_.GetCurPos();
            return target_;
        }

        /// <summary>
        /// Logs an error and returns null without touching outPos or outDir, so a mode mapped here
        /// never yields a target.
        /// </summary>
        static CSBattleUnit SelectTargetHSClientPoint(ref CSPoint2D outPos, ref CSPoint2D outDir, int targetFilter, int filterAnd, int targetFilter2, CSBattleUnit attacker, int param1, int param2, int param3, int param4, int skillid)
        {
            // 废弃了
            WELLANOLogBase.LogErr("targeting method is deparected");
            return null;
        }

        /// <summary>
        /// Prefers a unit whose static description has anti_invisiblity above 0: first the current
        /// target, then the first such unit in the search circle. Without one, it falls back to a
        /// plain eligible unit.
        /// </summary>
        static CSBattleUnit SelectTargetAntiVisible(ref CSPoint2D outPos, ref CSPoint2D outDir, int targetFilter, int filterAnd, int targetFilter2, CSBattleUnit attacker, int param1, int param2, int param3, int param4, int skillid)
        {
            var target = attacker.GetCurTarget();
            // The current target must exist, not be a ghost, be selectable, pass TargetProp and
            // targetFilter2, and be attackable; SkillSelectable is not checked for it. A target
            // that passes without anti-invisibility stays in target as the preferred fallback. One
            // that fails is cleared, so it cannot become the fallback.
            if (target != null && !target.LuaData.HasState(CSUnitState.CS_UNIT_STATE_GHOST) && CSSkillTargetProc.TargetSelectable(target) && CSSkillTargetProc.TargetProp(target, targetFilter, attacker, filterAnd) 
                && CSSkillTargetProc.TargetFilterAgainWithParamAttacker(attacker, target, targetFilter2) && !target.GetBool(UnitBoolean.UNIT_BOOL_CAN_NOT_BE_ATTACKED))
            {
                CSCUnitSDesc unitSDesc = CSCGameDB.GetInstance().GetUnitSDesc(target.resID);
                if(unitSDesc != null && unitSDesc.anti_invisiblity > 0)
                {
                    outPos = target.GetCurPos();
                    return target;
                }
            }
            else
                target = null;
            int filter; int filterIndex;
            CSSkillTargetProc.TargetFilterToFilterInCellPartition(targetFilter, (int)attacker.LuaData.GetUnitAttr(UnitAttr.UNIT_ATTR_BATTLE_SIDE_TYPE), out filter, out filterIndex);
            CSPoint2D attackPos = attacker.GetCurPos();

            // The search circle is param1 plus the skill and radius bonuses, centred on the
            // attacker.
            double radius = param1 + CSSkillTargetProc.CalcSkillRangeAdd(attacker) + attacker.LuaData.GetUnitAttr(UnitAttr.UNIT_ATTR_RADIUS_ADD);
            int[] unitIDs = CSBattleUnitArrayPool.AllocIntArrSkill();
            int unitCount = attacker.mgr.cellpartition.GetUnitInCircle(attackPos.x, attackPos.y, radius, ref unitIDs, filter, filterIndex, filterAnd);
            List<CSBattleUnit> unitList = CSBattleUnitArrayPool.AllocUnitList();

            for (int i = 0; i < unitCount; i++)
            {
                var tempTarget = attacker.mgr.GetUnitByID(unitIDs[i]);
                if (tempTarget == null || unitIDs[i] == attacker.netID)
                    continue;
                if (!CSSkillTargetProc.TargetSelectable(tempTarget) || !CSSkillTargetProc.SkillSelectable(attacker, tempTarget))
                {
                    continue;
                }
                if (!CSSkillTargetProc.TargetFilterAgainWithParamAttacker(attacker, tempTarget, targetFilter2) || tempTarget.GetBool(UnitBoolean.UNIT_BOOL_CAN_NOT_BE_ATTACKED))
                {
                    continue;
                }
                // Descriptions are looked up by resID in the game DB. A missing description is
                // treated the same as no anti-invisibility.
                CSCUnitSDesc unitSDesc = CSCGameDB.GetInstance().GetUnitSDesc(tempTarget.resID);
                if(unitSDesc != null && unitSDesc.anti_invisiblity > 0)
                {
                    outPos = tempTarget.GetCurPos();
                    return tempTarget;
                }
                // When there is no current target, or it failed the checks above, the first
                // passing unit is remembered as a fallback while scanning continues for an
                // anti-invisibility unit.
                if (target == null)
                    target = tempTarget;
            }

            // Null only when the current target failed and no scanned unit passed.
            if(target == null)
            {
                return null;
            }
            outPos = target.GetCurPos();
            return target;
        }

        /// <summary>
        /// Searches around a client-picked point instead of around the attacker, and returns the
        /// unit there with the highest value of attribute param1.
        /// </summary>
        static CSBattleUnit SelectTargetClientPointAttrHighest(ref CSPoint2D outPos, ref CSPoint2D outDir, int targetFilter, int filterAnd, int targetFilter2, CSBattleUnit attacker, int param1, int param2, int param3, int param4, int skillid)
        {
            // The player index is read from AttrContainer here, whereas
            // SelectTargetUseSelectedPoint reads it through LuaData.
            int playerIdx = (int)attacker.AttrContainer.GetVal(UnitAttr.UNIT_ATTR_SELECT_POINT_PLAYERIDX);
            CSPoint2D pickPos = attacker.mgr.PopPlayerClientPoint(playerIdx);
            int filter; int filterIndex;
            CSSkillTargetProc.TargetFilterToFilterInCellPartition(targetFilter, (int)attacker.LuaData.GetUnitAttr(UnitAttr.UNIT_ATTR_BATTLE_SIDE_TYPE), out filter, out filterIndex);
            CSPoint2D attackPos = attacker.GetCurPos();

            double radius = attacker.LuaData.GetUnitAttr(UnitAttr.UNIT_ATTR_ATK_RANGE) + CSSkillTargetProc.CalcSkillRangeAdd(attacker) + attacker.LuaData.GetUnitAttr(UnitAttr.UNIT_ATTR_RADIUS_ADD);
            int[] unitIDs = CSBattleUnitArrayPool.AllocIntArrSkill();
            // The circle is centred on pickPos, but its radius is still the attacker's attack
            // range plus the bonuses.
            int unitCount = attacker.mgr.cellpartition.GetUnitInCircle(pickPos.x, pickPos.y, radius, ref unitIDs, filter, filterIndex, filterAnd);
            List<CSBattleUnit> unitList = CSBattleUnitArrayPool.AllocUnitList();
            for (int i = 0; i < unitCount; i++)
            {
                var target = attacker.mgr.GetUnitByID(unitIDs[i]);
                if (target == null || unitIDs[i] == attacker.netID)
                    continue;
                if (!CSSkillTargetProc.TargetSelectable(target) || !CSSkillTargetProc.SkillSelectable(attacker, target))
                {
                    continue;
                }
                if (!CSSkillTargetProc.TargetFilterAgainWithParamAttacker(attacker, target, targetFilter2))
                {
                    continue;
                }
                unitList.Add(target);
            }

            if (unitList.Count <= 0)
            {
                return null;
            }

            // Descending comparator, so index 0 holds the highest value of attribute param1.
            unitList.Sort(
                    (a, b) =>
                    {
                        double aval = a.LuaData.GetUnitAttr(param1);
                        double bval = b.LuaData.GetUnitAttr(param1);
                        if (aval > bval)
                            return -1;
                        if (aval < bval)
                            return 1;
                        return 0;
                    }
            );

            // outPos becomes the chosen unit's position, not pickPos.
            outPos = unitList[0].GetCurPos();
            return unitList[0];
        }

        /// <summary>
        /// Returns the first attackable eligible unit within param1 plus the bonuses, in query
        /// order. If none passes, the attacker itself is returned with its own position, so a call
        /// that completes never returns null.
        /// </summary>
        static CSBattleUnit SelectTargetFilterInRangeOrSelf(ref CSPoint2D outPos, ref CSPoint2D outDir, int targetFilter, int filterAnd, int targetFilter2, CSBattleUnit attacker, int param1, int param2, int param3, int param4, int skillid)
        {
            int filter; int filterIndex;
            CSSkillTargetProc.TargetFilterToFilterInCellPartition(targetFilter, (int)attacker.LuaData.GetUnitAttr(UnitAttr.UNIT_ATTR_BATTLE_SIDE_TYPE), out filter, out filterIndex);
            CSPoint2D attackPos = attacker.GetCurPos();

            double radius = param1 + CSSkillTargetProc.CalcSkillRangeAdd(attacker) + attacker.LuaData.GetUnitAttr(UnitAttr.UNIT_ATTR_RADIUS_ADD);
            int[] unitIDs = CSBattleUnitArrayPool.AllocIntArrSkill();
            int unitCount = attacker.mgr.cellpartition.GetUnitInCircle(attackPos.x, attackPos.y, radius, ref unitIDs, filter, filterIndex, filterAnd);
            CSBattleUnit hotTarget = null;

            for (int i = 0; i < unitCount; i++)
            {
                var target = attacker.mgr.GetUnitByID(unitIDs[i]);
                if (target == null || unitIDs[i] == attacker.netID)
                    continue;
                if (!CSSkillTargetProc.TargetSelectable(target) || !CSSkillTargetProc.SkillSelectable(attacker, target))
                {
                    continue;
                }
                if (!CSSkillTargetProc.TargetFilterAgainWithParamAttacker(attacker, target, targetFilter2) || target.GetBool(UnitBoolean.UNIT_BOOL_CAN_NOT_BE_ATTACKED))
                {
                    continue;
                }
                hotTarget = target;
                break;
            }

            if (hotTarget == null)
            {
                outPos = attacker.GetCurPos();
                return attacker;
            }

            outPos = hotTarget.GetCurPos();
            return hotTarget;
        }

        /// <summary>
        /// Returns the current target if it exists and is not dead, and the attacker otherwise. No
        /// range, filter or selectability check is applied, so targetFilter, filterAnd and
        /// targetFilter2 have no effect.
        /// </summary>
        static CSBattleUnit SelectTargetClientTargetOrSelf(ref CSPoint2D outPos, ref CSPoint2D outDir, int targetFilter, int filterAnd, int targetFilter2, CSBattleUnit attacker, int param1, int param2, int param3, int param4, int skillid)
        {
            CSBattleUnit target = attacker.GetCurTarget();
            if (target == null || target.AttrContainer.GetVal(UnitAttr.UNIT_ATTR_DEAD) != 0.0f)
            {
                target = attacker;
            }
            outPos = target.GetCurPos();
            return target;
        }

        // 获取命中次数最少敌人
        static CSBattleUnit SelectTargetSkillMarkLowest(ref CSPoint2D outPos, ref CSPoint2D outDir, int targetFilter, int filterAnd, int targetFilter2, CSBattleUnit attacker, int param1, int param2, int param3, int param4, int skillid)
        {
            // Searches within param1 plus the bonuses and returns the unit this skill has marked
            // least often, using BeSelectMarkCtrl counts keyed by skillid.
            int filter; int filterIndex;
            CSSkillTargetProc.TargetFilterToFilterInCellPartition(targetFilter, (int)attacker.LuaData.GetUnitAttr(UnitAttr.UNIT_ATTR_BATTLE_SIDE_TYPE), out filter, out filterIndex);
            CSPoint2D attackPos = attacker.GetCurPos();

            double radius = param1 + CSSkillTargetProc.CalcSkillRangeAdd(attacker) + attacker.LuaData.GetUnitAttr(UnitAttr.UNIT_ATTR_RADIUS_ADD);
            int[] unitIDs = CSBattleUnitArrayPool.AllocIntArrSkill();
            int unitCount = attacker.mgr.cellpartition.GetUnitInCircle(attackPos.x, attackPos.y, radius, ref unitIDs, filter, filterIndex, filterAnd);
            List<CSBattleUnit> unitList = CSBattleUnitArrayPool.AllocUnitList();

            for (int i = 0; i < unitCount; i++)
            {
                var target = attacker.mgr.GetUnitByID(unitIDs[i]);
                if (target == null || unitIDs[i] == attacker.netID)
                    continue;
                if (!CSSkillTargetProc.TargetSelectable(target) || !CSSkillTargetProc.SkillSelectable(attacker, target))
                {
                    continue;
                }

                if (!CSSkillTargetProc.TargetFilterAgainWithParamAttacker(attacker, target, targetFilter2))
                {
                    continue;
                }

                unitList.Add(target);
            }

            if (unitList.Count <= 0)
            {
                return null;
            }

            //取被选中次数最少的，
            CSBattleUnit hotTarget = unitList[0];

            // 计算命中次数
            for (int i = 0; i < unitList.Count; i ++)
            {
                // curCnt is reread from the current best on each pass, so after a swap later units
                // are compared with the new best. A unit whose count is 0 or less wins at once.
                // Example: counts [2, 1, 3] start at the first unit, switch to the second since 1
                // < 2, and keep it since 3 > 1.
                int curCnt = hotTarget.BeSelectMarkCtrl.GetBeSelectedMarkCountBySkillID(skillid);
                int otherCnt = unitList[i].BeSelectMarkCtrl.GetBeSelectedMarkCountBySkillID(skillid);
                    
                if (otherCnt <= 0)
                {
                    hotTarget = unitList[i];
                    break;
                }

                if (otherCnt < curCnt)
                {
                    hotTarget = unitList[i];
                }
            }

            outPos = hotTarget.GetCurPos();
            return hotTarget;
        }

        /// <summary>
        /// Same as SelectTargetHSClientPoint: it logs an error and returns null without writing
        /// outPos.
        /// </summary>
        static CSBattleUnit SelectTargetForwardRectMaxEnemy(ref CSPoint2D outPos, ref CSPoint2D outDir, int targetFilter, int filterAnd, int targetFilter2, CSBattleUnit attacker, int param1, int param2, int param3, int param4, int skillid)
        {
            // 废弃了
            WELLANOLogBase.LogErr("targeting method is deparected");
            return null;
        }

        /// <summary>
        /// Returns the eligible unit nearest the attacker inside a rectangle laid along the
        /// attacker's normalized facing.
        /// </summary>
        static CSBattleUnit SelectTargetForwardRect(ref CSPoint2D outPos, ref CSPoint2D outDir, int targetFilter, int filterAnd, int targetFilter2, CSBattleUnit attacker, int param1, int param2, int param3, int param4, int skillid)
        {
            int filter; int filterIndex;
            var sideType = (int)attacker.LuaData.GetUnitAttr(UnitAttr.UNIT_ATTR_BATTLE_SIDE_TYPE);
            CSSkillTargetProc.TargetFilterToFilterInCellPartition(targetFilter, sideType, out filter, out filterIndex);
            CSPoint2D dir = attacker.GetCurDir();
            dir.Normalize();
            // 矩形中心位置，向后偏移，使得矩形边缘位于玩家后方
            CSPoint2D centerOffset = new CSPoint2D();
            // param2 / 2 is integer division, so param2 = 300 and param2 = 301 both give 150;
            // param3 adds to that shift along the facing. Example: facing (1,0), param2 = 300,
            // param3 = 50 put the centre 200 ahead of the attacker.
            centerOffset.x = dir.x * (param2 / 2 + param3);
            centerOffset.y = dir.y * (param2 / 2 + param3);

            // 阵营不一样，则算x反向
            if (sideType == 2)
            {
                // For side 2, both the rectangle's axis and its centre shift are mirrored in x, so
                // the same params give a mirrored layout for that side.
                dir.x = -dir.x;
                centerOffset.x = -centerOffset.x;
            }

            CSPoint2D attackPos = attacker.GetCurPos() + centerOffset;

            int[] unitIDs = CSBattleUnitArrayPool.AllocIntArrSkill();
            // param1 and param2 are passed as the rectangle's size and dir as its orientation;
            // GetUnitsInRect decides which of them is the length and which the width.
            int unitCount = attacker.mgr.cellpartition.GetUnitsInRect(attackPos.x, attackPos.y, param1, param2, dir.x, dir.y, ref unitIDs, filter, filterIndex, filterAnd);
            // mindis is a squared distance, so only units closer than sqrt(100000), about 316.2,
            // can be chosen. Units further away stay unselected even if they lie inside the
            // rectangle.
            double mindis = 100000;
            CSBattleUnit hotTarget = null;
            for (int i = 0; i < unitCount; i++)
            {
                var target = attacker.mgr.GetUnitByID(unitIDs[i]);
                if (target == null || unitIDs[i] == attacker.netID)
                    continue;
                if (!CSSkillTargetProc.TargetSelectable(target) || !CSSkillTargetProc.SkillSelectable(attacker, target))
                {
                    continue;
                }

                if (!CSSkillTargetProc.TargetFilterAgainWithParamAttacker(attacker, target, targetFilter2))
                {
                    continue;
                }

                // Distance is measured from the attacker's position, not from the rectangle
                // centre.
                double curdis = CSPoint2D.DistanceSqr(attacker.GetCurPos(), target.GetCurPos());
                if (curdis < mindis)
                {
                    mindis = curdis;
                    hotTarget = target;
                }
            }

            if (hotTarget == null)
            {
                return null;
            }

            outPos = hotTarget.GetCurPos();
            return hotTarget;
        }

        /// <summary>
        /// Aims at the fixed world point (param1, param2) and returns the attacker, with no search
        /// or filtering.
        /// </summary>
        static CSBattleUnit SelectTargetSetPoint(ref CSPoint2D outPos, ref CSPoint2D outDir, int targetFilter, int filterAnd, int targetFilter2, CSBattleUnit attacker, int param1, int param2, int param3, int param4, int skillid)
        {
            outPos = new CSPoint2D(param1, param2);
            return attacker;
            
        }

        /// <summary>
        /// Scatters the aim point at random according to the param1 mode: 1 uses a disc around the
        /// incoming outPos, 2 a rectangle around it, and 3 a disc placed ahead of the attacker. Any
        /// other mode returns null and leaves outPos unchanged.
        /// </summary>
        static CSBattleUnit SelectTargetEffectAreaRandom(ref CSPoint2D outPos, ref CSPoint2D outDir, int targetFilter, int filterAnd, int targetFilter2, CSBattleUnit attacker, int param1, int param2, int param3, int param4, int skillid)
        {
            var target = attacker.GetCurTarget();
            double x; double y;
            CSRandom rand = attacker.csRamdom;
            // Modes 1 and 2 start from the caller's outPos, so it must already hold the centre
            // when this runs.
            x = outPos.x; y = outPos.y;

            // 在该目标的圆形范围内随机
            if (param1 == 1)
            {
                if(param2 != 0)
                {
                    // randSqrx lies in [-1, 1], and randy is drawn within plus or minus sqrt(1 -
                    // randSqrx squared), so (randSqrx, randy) falls inside the unit disc before
                    // scaling by param2. Example: randSqrx = 0.6 gives a bound of 0.8, so with
                    // param2 = 100 the x offset is 60 and the y offset is at most 80 either way.
                    double randSqrx = rand.GetDouble(-1, 1);
                    double randSqry = Math.Sqrt(1 - randSqrx * randSqrx);
                    double randy = rand.GetDouble(-randSqry, randSqry);
                    double randx = randSqrx * param2;
                    double randY = randy * param2;

                    x += randx;
                    y += randY;
                }
                
            }
            // 在该目标的矩形范围内随机
            else if (param1 == 2)
            {
                if (param2 != 0 && param3 != 0)
                {
                    // Offsets are drawn within plus or minus param2 in x and plus or minus param3
                    // in y. Both params must be nonzero, or the point is left unchanged.
                    double randx = rand.GetDouble(-param2, param2);
                    double randy = rand.GetDouble(-param3, param3);

                    x += randx;
                    y += randy;
                }
            }
            // 在施法者朝向的扇形范围内随机
            else if(param1 == 3)
            {
                if(param2 != 0 && param3 != 0)
                {
                    // Uses the same unit-disc draw as mode 1, scaled by param2 and centred param3
                    // ahead of the attacker along its normalized facing. Example: attacker (0,0),
                    // facing (1,0), param3 = 200 and param2 = 50 give a point within 50 of
                    // (200,0).
                    double randx = rand.GetDouble(-1, 1);
                    double randy = Math.Sqrt(1 - randx * randx);
                    double randy1 = rand.GetDouble(-randy, randy);

                    CSPoint2D dir = attacker.GetCurPos();
                    CSPoint2D dir2 = attacker.GetCurDir();
                    dir2.Normalize();

                    double offsetx = randx * param2;
                    double offsety = randy1 * param2;

                    x = dir.x + offsetx + dir2.x * param3;
                    y = dir.y + offsety + dir2.y * param3;
                    // Mode 3 overwrites outPos from the attacker's position alone, ignores the
                    // incoming value, and returns the attacker instead of the current target.
                    outPos.x = x;
                    outPos.y = y;
                    return attacker;
                }
            }
            else
            {
                return null;
            }
            // Modes 1 and 2 end here, including when zero params left the point unchanged.
            outPos.x = x;
            outPos.y = y;

            // The current target is returned when there is one and the attacker otherwise, so
            // modes 1 and 2 never return null.
            if(target == null)
            {
                return attacker;
            }
            return target;
        }
    }
}

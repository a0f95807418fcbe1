/*
 * Holds the condition and action callbacks that a behavior tree runs for a battle unit, all
 * sharing one signature that takes the unit and the current node descriptor and returns a bool.
 * The conds and acts arrays map integer positions to these callbacks. Many callbacks do no work in
 * C# and hand the unit's netID and the node id to unit.mgr.luaAITemplates.Invoke. The rest read
 * the unit's attributes, buffs, current target or movement state, or query the manager's cell
 * partition, which fills the shared static buffer s_tmpNeighborsInSkill. Most movement actions
 * return true without moving while the unit has the Fearness state.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using CSCommon.LogicData;
using CSCommon.CellPartition;
using Random = System.Random;

namespace MELVAREX
{
    /// <summary>
    /// Stateless apart from the shared neighbor buffer and the two lookup tables; every member is
    /// static and acts on the unit passed in.
    /// </summary>
    internal static class AITemplates
    {
        /// <summary>
        /// Scratch buffer that every cell-partition query here fills; it is passed by ref, so the
        /// partition may hand back a different array. Only the first count entries returned by a
        /// query are valid, and the next query from any method overwrites them. Read the results
        /// before issuing another query, and don't let two evaluations run at once, because all
        /// units share this one array.
        /// </summary>
        private static int[] s_tmpNeighborsInSkill = new int[256];
        /// <summary>
        /// Condition table: a callback's position in the array is its lookup key, so inserting,
        /// removing or reordering an entry moves every later callback to a different index. The
        /// entries must match the AITemplatesFunc delegate signature.
        /// </summary>
        public static AITemplatesFunc[] conds = new AITemplatesFunc[]
        {
        IsTagetInRange,
        HasBuff,
        NotHasBuff,
        IsNotTagetInRange,
        IsTagetInSpecialRange,
        NoSpecialUnitsInRound,
        IsTeamFrontUnit,
        IsTargetFiltered,
        HasEmptyHPUnitInSkillRange,
        AITargetTeamProp,
        HasAttackingUnitNear,
        IsTargetInSpecialAngle,
        CurWaveHasCastSkill,
        CheckCommanderSkillScore,
        CheckBuildingState,
        UnitsCountAroundBuilding,
        StorageIsUnderAttack,
        MostTargetForSkill,
        HasSpecialUnit,
        IsFighting,
        PTInSomeSide,
        AItargetIsBuilding,
        IsPlayerControlledByAI,
        TimeSinceLastAttackTimeCmp,
        CheckUnitHpPercent,
        UnitOverMap,
        ProbalityInRange,
        OutLastSkillRange,
        UnitsLessNearThanTroops,
        UnitsStartFightPercent,
        UnitsIsFightPercent,
        UnitsUnHealthPercent,
        FrontTeanmateMoreThan,
        SelfShieldUnfillPercent,
        SelfHPBelowPercent,
        UnitAliveTime,
        FrontAirUnitDistance,
        EnemyLastSkill,
        FightUnitDistance,
        AtTargetMovePos,
        HasSetTargetMovePos,
        SummonLifeTimeLessThan,
        AirHitUnitMoreThan,
        HasCastComSkillFewSecAgo,
        IsNeutralMineLeft,
        IsComSkillPointHaveManyUnit,
        IsPointHaveManyUnit,
        IsTowerCountOver,
        IsTowerAlive,
        IsTowerCount,
        IsBuildingUnderAttack,
        IsNeutralUnitHPOverOrLess,
        IsTowerHPOverOrLess,
        IsTeamAliveUnitOverOrLess,
        IsInWaveRange,
        IsUnitOverOrLess,
        IsProbability,
        GroundHitUnitMoreThan,
        IsUnitHPOverOrLess,
        IsUnitAttrOverOrLess,
        NoSuchUnitInBattle
        };
        /// <summary>
        /// Action table, keyed by position like conds. Positions 9 and 10 (zero-based) hold null,
        /// so invoking the delegate fetched from either slot throws a NullReferenceException.
        /// NormAIfunc has a different signature and is in neither table.
        /// </summary>
        public static AITemplatesFunc[] acts = new AITemplatesFunc[]
        {
        CastBestSkill,
        MoveToTarget,
        CastSkill,
        AlwaysTrue,
        AlwayFalse,
        CastSkillNoCountCD,
        MoveToTeamFront,
        SetAITargetToLowestHPRotioUnit,
        MoveStop,
        null,
        null,
        AddCommanderSkillScore,
        AddCommanderSkillScoreByFactor,
        CastCommanderSkill,
        SetAITargetToEnemyFrontBuilding,
        MoveToTeamFrontPatrol,
        AddCommanderSkillScoreByWave,
        CastHeroSkill,
        MoveToBase,
        SetAITargetToSpecialUnitInVision,
        MoveForword,
        Suicide,
        MoveInRound,
        CastSkillAndSavePos,
        CastUnitSkill,
        CastCommanderSkillForHaouNoTamago,
        MoveToTargetPos,
        ClearTargetPos,
        MoveCircleByOwner,
        MoveBackward,
        SetAITargetToSpecialUnitInVisionAttrTop,
        MoveForwordBornPos,
        CastCommanderSkillStage2
        };

        #region AITemplatesConds

        /// <summary>
        /// Ignores nodeDesc, so it also works with a null descriptor; the range test itself belongs
        /// to TargetLogic.
        /// </summary>
        public static bool IsTagetInRange(CSBattleUnit unit, CSCAIBehaviorTreeDesc nodeDesc)
        {
            return unit.TargetLogic.IsTargetInRange();
        }

        /// <summary>
        /// A null descriptor gives false here and also in NotHasBuff, so the pair are opposites
        /// only when a descriptor is present. param1 is the buff id.
        /// </summary>
        public static bool HasBuff(CSBattleUnit unit, CSCAIBehaviorTreeDesc nodeDesc)
        {
            if (nodeDesc == null)
            {
                return false;
            }
            return unit.BuffCtrl.HasBuff(nodeDesc.param1);
        }

        public static bool NotHasBuff(CSBattleUnit unit, CSCAIBehaviorTreeDesc nodeDesc)
        {
            if (nodeDesc == null)
            {
                return false;
            }
            return !unit.BuffCtrl.HasBuff(nodeDesc.param1);
        }

        /// <summary>
        /// Plain negation of IsTagetInRange, with the descriptor likewise ignored.
        /// </summary>
        public static bool IsNotTagetInRange(CSBattleUnit unit, CSCAIBehaviorTreeDesc nodeDesc)
        {
            return !unit.TargetLogic.IsTargetInRange();
        }

        /// <summary>
        /// Tests whether the current target lies strictly inside a ring around the unit. The outer
        /// bound is param1 plus both radii and the inner bound is param2 plus the unit's radius
        /// minus the target's radius. Example: param1 5, param2 1, unit radius 1, target radius 0.5
        /// gives outer 6.5 and inner 1.5. A target at distance 4 passes and one at distance 1
        /// fails.
        /// </summary>
        public static bool IsTagetInSpecialRange(CSBattleUnit unit, CSCAIBehaviorTreeDesc nodeDesc)
        {
            if (nodeDesc == null)
            {
                return false;
            }
            CSBattleUnit targetPest = unit.GetCurTarget();
            if (targetPest == null)
            {
                return false;
            }
            // Radii come from the static unit descriptions looked up by resource id; if either
            // description is missing the test fails instead of using a zero radius.
            CSCUnitSDesc unitDesc = CSCGameDB.GetInstance().GetUnitSDesc(unit.GetResID());
            CSCUnitSDesc targetDesc = CSCGameDB.GetInstance().GetUnitSDesc(targetPest.GetResID());
            if (unitDesc == null || targetDesc == null)
            {
                return false;
            }
            double maxdis = nodeDesc.param1 + unitDesc.radius + targetDesc.radius;
            double minDis = nodeDesc.param2 + unitDesc.radius - targetDesc.radius;
            CSCUnitTipsDesc tip = CSCGameDB.GetInstance().GetUnitTipsDesc(unit.GetResID());
            // For units whose tips entry has attack_type 2, attribute 39 is added to both bounds,
            // which shifts the whole ring outward by the same amount.
            if (tip != null && tip.attack_type == 2)
            {
                double attackRange = unit.AttrContainer.GetVal(39);
                maxdis += attackRange;
                minDis += attackRange;
            }
            // param3 widens the ring by a percentage. The inner shrink is taken from the already
            // widened outer bound. Example: outer 6.5, inner 1.5, param3 10 gives outer 7.15 and
            // inner 1.5 − 0.715 = 0.785.
            if (nodeDesc.param3 > 0)
            {
                maxdis += maxdis * nodeDesc.param3 / 100.0;
                minDis -= maxdis * nodeDesc.param3 / 100.0;
            }
            CSPoint2D posSelf = unit.GetCurPos();
            CSPoint2D posOther = targetPest.GetCurPos();
            double distsqrt = posSelf.DistanceSqr(posOther);
            // Clamping matters because the bounds are squared later: an inner bound of −2 would
            // square to 4 and wrongly exclude targets closer than 2.
            if (minDis < 0)
            {
                minDis = 0;
            }
            // Comparing squared distances avoids a square root. Both ends are strict, so a target
            // exactly on either bound fails.
            if (distsqrt < (maxdis * maxdis) && distsqrt > (minDis * minDis))
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Counts units inside a circle of radius param1 around the unit, filtered by param2, and
        /// removes the unit itself from the count once. With param3 &lt;= 0 it is true when none
        /// are left; with param3 &gt; 0 the meaning flips and it is true when at least one is
        /// present.
        /// </summary>
        public static bool NoSpecialUnitsInRound(CSBattleUnit unit, CSCAIBehaviorTreeDesc nodeDesc)
        {
            if (nodeDesc == null)
            {
                return false;
            }
            int filterTeam;
            int filterLaneNum;
            // Turns the node's filter value and the unit's Budget attribute into the team and lane
            // filters the partition query takes.
            CSSkillTargetProc.TargetFilterToFilterInCellPartition(nodeDesc.param2, (int)unit.AttrContainer.GetVal((int)CSBattleUnit.AttrType.Budget), out filterTeam, out filterLaneNum);
            CSPoint2D pos = unit.GetCurPos();
            int inCirNum = unit.mgr.cellpartition.GetUnitInCircle(pos.x, pos.y, nodeDesc.param1, ref s_tmpNeighborsInSkill, filterTeam, filterLaneNum, 0, true);
            int incircount=inCirNum;
            // Stops at the first entry equal to the unit's netID, so the count drops by at most
            // one.
            for (int i = 0; i < inCirNum; ++i)
            {
                if (s_tmpNeighborsInSkill[i] == unit.netID)
                {
                    incircount--;
                    break;
                }
            }

            if (nodeDesc.param3 <= 0)
            {
                return incircount <= 0;
            }
            return incircount > 0;
        }

        /// <summary>
        /// The front-unit ranking is kept by the manager; the descriptor is only checked for null.
        /// </summary>
        public static bool IsTeamFrontUnit(CSBattleUnit unit, CSCAIBehaviorTreeDesc nodeDesc)
        {
            if (nodeDesc == null)
            {
                return false;
            }
            return unit.mgr.IsTeamFrontUnit(unit.netID);
        }

        /// <summary>
        /// param1 is the target filter handed to CSSkillTargetProc.TargetProp together with the
        /// target and this unit as the reference. No target gives false.
        /// </summary>
        public static bool IsTargetFiltered(CSBattleUnit unit, CSCAIBehaviorTreeDesc nodeDesc)
        {
            if (nodeDesc == null)
            {
                return false;
            }
            CSBattleUnit targetPest = unit.GetCurTarget();
            if (targetPest == null)
            {
                return false;
            }

            return CSSkillTargetProc.TargetProp(targetPest, nodeDesc.param1, unit, 0);
        }

        /// <summary>
        /// Searches a circle whose radius is the unit's Range attribute and is true as soon as any
        /// unit other than itself has HealthCur below HealthMax. Any damaged unit qualifies, not
        /// only one at zero health. Entries the manager can no longer resolve are skipped.
        /// </summary>
        public static bool HasEmptyHPUnitInSkillRange(CSBattleUnit unit, CSCAIBehaviorTreeDesc nodeDesc)
        {
            if (nodeDesc == null)
            {
                return false;
            }
            int filterTeam;
            int filterLaneNum;
            CSSkillTargetProc.TargetFilterToFilterInCellPartition(nodeDesc.param1, (int)unit.AttrContainer.GetVal((int)CSBattleUnit.AttrType.Budget), out filterTeam, out filterLaneNum);
            CSPoint2D pos = unit.GetCurPos();
            int inCirNum = unit.mgr.cellpartition.GetUnitInCircle(pos.x, pos.y, unit.AttrContainer.GetVal((int)CSBattleUnit.AttrType.Range), ref s_tmpNeighborsInSkill, filterTeam, filterLaneNum, 0, true);
            for (int it = 0; it < inCirNum; ++it)
            {
                CSBattleUnit targetPest = unit.mgr.GetUnitByID(s_tmpNeighborsInSkill[it]);
                if (targetPest != null && unit.GetNetID() != s_tmpNeighborsInSkill[it])
                {
                    if (targetPest.AttrContainer.GetVal((int)CSBattleUnit.AttrType.HealthCur) < targetPest.AttrContainer.GetVal((int)CSBattleUnit.AttrType.HealthMax))
                    {
                        return true;
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// param1 == 1 asks whether the target has the same Budget value as this unit, and any
        /// other param1 asks whether they differ. The target is looked up again by netID through
        /// the manager, and if that lookup fails the result is false in both modes.
        /// </summary>
        public static bool AITargetTeamProp(CSBattleUnit unit, CSCAIBehaviorTreeDesc nodeDesc)
        {
            CSBattleUnit targetPest = unit.GetCurTarget();
            if (targetPest == null)
            {
                return false;
            }
            CSBattleUnit targetObj = unit.mgr.GetUnitByID(targetPest.GetNetID());

            bool ret = false;
            if (nodeDesc.param1 == 1)
            {
                if (targetObj != null && targetObj.AttrContainer.GetVal((int)CSBattleUnit.AttrType.Budget) ==
                    unit.AttrContainer.GetVal((int)CSBattleUnit.AttrType.Budget))
                {
                    ret = true;
                }
                else
                {
                    ret = false;
                }
            }
            else
            {
                if (targetObj != null && targetObj.AttrContainer.GetVal((int)CSBattleUnit.AttrType.Budget) !=
                    unit.AttrContainer.GetVal((int)CSBattleUnit.AttrType.Budget))
                {
                    ret = true;
                }
                else
                {
                    ret = false;
                }
            }

            return ret;
        }

        /// <summary>
        /// Radius is the unit's Range attribute and param1 is the filter. The unit itself is not
        /// excluded, so its own attacking state counts. Finding one attacking unit returns param3
        /// &gt; 0; finding none returns param3 &lt;= 0, so param3 picks between "someone is
        /// attacking" and "nobody is attacking".
        /// </summary>
        public static bool HasAttackingUnitNear(CSBattleUnit unit, CSCAIBehaviorTreeDesc nodeDesc)
        {
            if (nodeDesc == null)
            {
                return false;
            }
            int filterTeam;
            int filterLaneNum;
            CSSkillTargetProc.TargetFilterToFilterInCellPartition(nodeDesc.param1, (int)unit.AttrContainer.GetVal((int)CSBattleUnit.AttrType.Budget), out filterTeam, out filterLaneNum);
            CSPoint2D pos = unit.GetCurPos();
            int inCirNum = unit.mgr.cellpartition.GetUnitInCircle(pos.x, pos.y, unit.AttrContainer.GetVal((int)CSBattleUnit.AttrType.Range), ref s_tmpNeighborsInSkill, filterTeam, filterLaneNum, 0, true);
            for (int it = 0; it < inCirNum; ++it)
            {
                CSBattleUnit targetPest = unit.mgr.GetUnitByID(s_tmpNeighborsInSkill[it]);
                if (targetPest.LuaData.HasState((int)CSCoBaNData.State.IsAttacking))
                {
                    return nodeDesc.param3 > 0;
                }
            }
            return nodeDesc.param3 <= 0;
        }

        /// <summary>
        /// Measures the target's bearing from the unit's facing as an angle in degrees from 0 up to
        /// 360, then tests it against the window from param1 (inclusive) to param2 (exclusive).
        /// </summary>
        public static bool IsTargetInSpecialAngle(CSBattleUnit unit, CSCAIBehaviorTreeDesc nodeDesc)
        {
            if (nodeDesc == null)
            {
                return false;
            }
            CSBattleUnit targetPest = unit.GetCurTarget();
            if (targetPest == null)
            {
                return false;
            }
            CSCUnitSDesc unitDesc = CSCGameDB.GetInstance().GetUnitSDesc(unit.GetResID());
            CSCUnitSDesc targetDesc = CSCGameDB.GetInstance().GetUnitSDesc(targetPest.GetResID());
            if (unitDesc == null || targetDesc == null)
            {
                return false;
            }
            CSPoint2D posSelf = unit.GetCurPos();
            CSPoint2D posOther = targetPest.GetCurPos();
            int filtertype = (int)unit.AttrContainer.GetVal((int)CSBattleUnit.AttrType.Budget);

            CSPoint2D unitDir = unit.GetCurDir();
            CSPoint2D unitToTargetDir = posOther - posSelf;
            unitToTargetDir.Normalize();
            // The angle from AngleBetween is treated as unsigned degrees, so it cannot by itself
            // tell left from right.
            double deg = CSPoint2D.AngleBetween(unitDir, unitToTargetDir);

            // vec2 is the facing direction rotated a quarter turn. A negative dot product with the
            // direction to the target puts the target on the other side, and the angle is mirrored
            // to 360 − deg. For example, 90 becomes 270.
            CSPoint2D vec2 = new CSPoint2D(unitDir.y, -1 * unitDir.x);
            if (vec2.x * unitToTargetDir.x + vec2.y * unitToTargetDir.y < 0)
            {
                deg = 360 - deg;
            }

            // Lets the window wrap past 0. Example: param1 300 and param2 60 give a window end of
            // 420. A bearing of 30 is lifted to 390 and passes, while a bearing of 100 becomes 460
            // and fails.
            if (nodeDesc.param1 > nodeDesc.param2)
            {
                nodeDesc.param2 = nodeDesc.param2 + 360;
            }
            if (deg < nodeDesc.param1)
            {
                deg = deg + 360;
            }
           
            
            if (deg >= nodeDesc.param1 && deg < nodeDesc.param2)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Forwards to the manager's Lua template handler with this unit's netID and the node id;
        /// the result is whatever that handler returns. The descriptor must be non-null because its
        /// id is read. The other one-line Invoke callbacks in both regions work the same way.
        /// </summary>
        public static bool CurWaveHasCastSkill(CSBattleUnit unit, CSCAIBehaviorTreeDesc nodeDesc)
        {
            return unit.mgr.luaAITemplates.Invoke(unit.netID, nodeDesc.id);
        }

        public static bool CheckCommanderSkillScore(CSBattleUnit unit, CSCAIBehaviorTreeDesc nodeDesc)
        {
            return unit.mgr.luaAITemplates.Invoke(unit.netID, nodeDesc.id);
        }

        public static bool CheckBuildingState(CSBattleUnit unit, CSCAIBehaviorTreeDesc nodeDesc)
        {
            return unit.mgr.luaAITemplates.Invoke(unit.netID, nodeDesc.id);
        }

        public static bool UnitsCountAroundBuilding(CSBattleUnit unit, CSCAIBehaviorTreeDesc nodeDesc)
        {
            return unit.mgr.luaAITemplates.Invoke(unit.netID, nodeDesc.id);
        }

        public static bool StorageIsUnderAttack(CSBattleUnit unit, CSCAIBehaviorTreeDesc nodeDesc)
        {
            return unit.mgr.luaAITemplates.Invoke(unit.netID, nodeDesc.id);
        }

        /// <summary>
        /// Like the other forwarders, the C# side passes no param fields; the handler receives only
        /// the node id and looks up anything else itself.
        /// </summary>
        public static bool MostTargetForSkill(CSBattleUnit unit, CSCAIBehaviorTreeDesc nodeDesc)
        {
            return unit.mgr.luaAITemplates.Invoke(unit.netID, nodeDesc.id);
        }

        public static bool HasSpecialUnit(CSBattleUnit unit, CSCAIBehaviorTreeDesc nodeDesc)
        {
            return unit.mgr.luaAITemplates.Invoke(unit.netID, nodeDesc.id);
        }
        
        public static bool IsFighting(CSBattleUnit unit, CSCAIBehaviorTreeDesc nodeDesc)
        {
            return unit.mgr.luaAITemplates.Invoke(unit.netID, nodeDesc.id);
        }

        public static bool PTInSomeSide(CSBattleUnit unit, CSCAIBehaviorTreeDesc nodeDesc)
        {
            return unit.mgr.luaAITemplates.Invoke(unit.netID, nodeDesc.id);
        }

        /// <summary>
        /// The target's description is looked up by its resID field. param1 == 1 asks whether its
        /// ai_type is the building type, and any other param1 asks for the opposite.
        /// </summary>
        public static bool AItargetIsBuilding(CSBattleUnit unit, CSCAIBehaviorTreeDesc nodeDesc)
        {
            if (nodeDesc == null)
            {
                return false;
            }
            CSBattleUnit targetPest = unit.GetCurTarget();
            if (targetPest == null)
            {
                return false;
            }
            CSCUnitSDesc targetDesc = CSCGameDB.GetInstance().GetUnitSDesc(targetPest.resID);
            if (nodeDesc.param1 == 1)
            {
                return targetDesc.ai_type == (int)CSCoBaNDef.ObjType.CSObjTypeDef_Building;
            }
            else
            {
                return !(targetDesc.ai_type == (int)CSCoBaNDef.ObjType.CSObjTypeDef_Building);
            }
        }

        /// <summary>
        /// Reads the per-player misc value for the AI control flag at the unit's player index; any
        /// value above zero counts as AI-controlled.
        /// </summary>
        public static bool IsPlayerControlledByAI(CSBattleUnit unit, CSCAIBehaviorTreeDesc nodeDesc)
        {
            if (nodeDesc == null)
            {
                return false;
            }

            return unit.mgr.GetPlayerMiscVal(unit.GetPlayerIdx(), (int)CSCoBaNDef.CSMiscTypeDef.CSMiscTypeDef_AIControlFlag) > 0.0;
        }

        /// <summary>
        /// The LastAttackTime attribute is truncated to int, and a value of zero or below always
        /// gives false. With param1 &gt; 0 it is true when the value is strictly below param2,
        /// otherwise when strictly above. Example: value 3 with param2 5 passes the first mode and
        /// fails the second, and a value of exactly 5 fails both.
        /// </summary>
        public static bool TimeSinceLastAttackTimeCmp(CSBattleUnit unit, CSCAIBehaviorTreeDesc nodeDesc)
        {
            if (nodeDesc == null)
            {
                return false;
            }
            if ((int)unit.AttrContainer.GetVal((int)CSBattleUnit.AttrType.LastAttackTime) <= 0)
            {
                return false;
            }
            bool less = nodeDesc.param1 > 0;
            if (less)
            {
                return ((int)unit.AttrContainer.GetVal((int)CSBattleUnit.AttrType.LastAttackTime) < nodeDesc.param2);
            }
            else
            {
                return ((int)unit.AttrContainer.GetVal((int)CSBattleUnit.AttrType.LastAttackTime) > nodeDesc.param2);
            }
        }

        /// <summary>
        /// Health values are truncated to int before the percentage is taken in double. Example: 37
        /// of 120 gives 30.83. param1 == 0 asks for strictly above param2 and any other value for
        /// strictly below. A HealthMax of 0 yields infinity, or NaN when HealthCur is also 0, and
        /// NaN fails both comparisons.
        /// </summary>
        public static bool CheckUnitHpPercent(CSBattleUnit unit, CSCAIBehaviorTreeDesc nodeDesc)
        {
            if (nodeDesc == null)
            {
                return false;
            }
            int curHp = (int)unit.AttrContainer.GetVal((int)CSBattleUnit.AttrType.HealthCur);
            int maxHp = (int)unit.AttrContainer.GetVal((int)CSBattleUnit.AttrType.HealthMax);
            double percent = (curHp * 100.0 / maxHp);
            if (nodeDesc.param1 == 0)
            {
                return percent > nodeDesc.param2;
            }
            else
            {
                return percent < nodeDesc.param2;
            }
        }

        public static bool UnitOverMap(CSBattleUnit unit, CSCAIBehaviorTreeDesc nodeDesc)
        {
            if (nodeDesc == null)
            {
                return false;
            }

            if (unit != null && unit.LuaData.HasState((int)CSCoBaNData.State.Dead))
            {
                int camp = (int)unit.AttrContainer.GetVal((int)CSBattleUnit.AttrType.Budget);
                CSPoint2D pos = unit.GetCurPos();
            }
            return false;
        }

        /// <summary>
        /// Passes when the draw from the unit's csRamdom.Get(0, 10000) is below param1, so a larger
        /// param1 passes more often. Each call consumes one draw from that generator.
        /// </summary>
        public static bool ProbalityInRange(CSBattleUnit unit, CSCAIBehaviorTreeDesc nodeDesc)
        {
            if (nodeDesc == null)
            {
                return false;
            }
            int val = unit.csRamdom.Get(0, 10000);
            return (val < nodeDesc.param1);
        }

        /// <summary>
        /// Unpacks a position stored as one double in attribute 64: the integer part holds x times
        /// ten and the fraction holds y times ten scaled down by 10^5, the same layout
        /// CastSkillAndSavePos writes. Example: 123.00567 gives x = 12.3 and y = 56.7. It is true
        /// when the unit is strictly farther than param1 from that point.
        /// </summary>
        public static bool OutLastSkillRange(CSBattleUnit unit, CSCAIBehaviorTreeDesc nodeDesc)
        {
            if (nodeDesc == null)
            {
                return false;
            }
            int dist = nodeDesc.param1;
            double lastSkillPosI = unit.AttrContainer.GetVal(64);

            CSPoint2D lastSkillPos;
            lastSkillPos = new CSPoint2D();

            lastSkillPos.x = Math.Floor(lastSkillPosI) * 0.1;
            lastSkillPos.y = (lastSkillPosI - Math.Floor(lastSkillPosI)) * 10000;

            if (unit.GetCurPos().DistanceSqr(lastSkillPos) > dist*dist)
            {
                return true;
            }
            return false;
        }

        public static bool UnitsLessNearThanTroops(CSBattleUnit unit, CSCAIBehaviorTreeDesc nodeDesc)
        {
            return unit.mgr.luaAITemplates.Invoke(unit.netID, nodeDesc.id);
        }

        public static bool UnitsStartFightPercent(CSBattleUnit unit, CSCAIBehaviorTreeDesc nodeDesc)
        {
            return unit.mgr.luaAITemplates.Invoke(unit.netID, nodeDesc.id);
        }

        public static bool UnitsIsFightPercent(CSBattleUnit unit, CSCAIBehaviorTreeDesc nodeDesc)
        {
            return unit.mgr.luaAITemplates.Invoke(unit.netID, nodeDesc.id);
        }

        public static bool UnitsUnHealthPercent(CSBattleUnit unit, CSCAIBehaviorTreeDesc nodeDesc)
        {
            return unit.mgr.luaAITemplates.Invoke(unit.netID, nodeDesc.id);
        }

        public static bool FrontTeanmateMoreThan(CSBattleUnit unit, CSCAIBehaviorTreeDesc nodeDesc)
        {
            return unit.mgr.luaAITemplates.Invoke(unit.netID, nodeDesc.id);
        }

        public static bool SelfShieldUnfillPercent(CSBattleUnit unit, CSCAIBehaviorTreeDesc nodeDesc)
        {
            return unit.mgr.luaAITemplates.Invoke(unit.netID, nodeDesc.id);
        }

        /// <summary>
        /// Uses the raw double attributes with no truncation and an inclusive test, unlike
        /// CheckUnitHpPercent. Example: 30 of 120 gives 25, so param1 25 passes. The descriptor is
        /// read without a null check.
        /// </summary>
        public static bool SelfHPBelowPercent(CSBattleUnit unit, CSCAIBehaviorTreeDesc nodeDesc)
        {
            double hp = unit.AttrContainer.GetVal((int)CSBattleUnit.AttrType.HealthCur);
            double maxHp = unit.AttrContainer.GetVal((int)CSBattleUnit.AttrType.HealthMax);
            double p = (hp / maxHp) * 100;
            if (p <= nodeDesc.param1)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// With param3 &gt; 0 the threshold is drawn between param1 and param2 on every evaluation.
        /// The same alive time can therefore pass on one call and fail on the next. Otherwise
        /// param1 is a fixed threshold, and reaching it (&gt;=) passes.
        /// </summary>
        public static bool UnitAliveTime(CSBattleUnit unit, CSCAIBehaviorTreeDesc nodeDesc)
        {
            int time = (int)unit.AttrContainer.GetVal((int)CSBattleUnit.AttrType.UnitAliveTime);
            int nodeTime = nodeDesc.param1;
            if (nodeDesc.param3 > 0)
            {
                nodeTime = unit.csRamdom.Get(nodeDesc.param1, nodeDesc.param2);
            }
            if (time >= nodeTime)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Picks the front air unit for this unit's side by Budget modulo 2 and compares only the
        /// horizontal (x) gap. param2 == 1 asks for a gap below param1 and param2 == 0 for a gap
        /// above it; any other param2 gives false. Example: x values 10 and 14 with param1 5 pass
        /// when param2 is 1.
        /// </summary>
        public static bool FrontAirUnitDistance(CSBattleUnit unit, CSCAIBehaviorTreeDesc nodeDesc)
        {
            int id = unit.mgr.teamFrontAirUnits[(int)unit.AttrContainer.GetVal((int)CSBattleUnit.AttrType.Budget) % 2];

            CSBattleUnit b = unit.mgr.GetUnitByID(id);
            if (b == null)
            {
                return false;
            }
            CSPoint2D pos = b.GetCurPos();
            CSPoint2D pos1 = unit.GetCurPos();
            
            if (nodeDesc.param2 == 1 && Math.Abs(pos1.x - pos.x) < nodeDesc.param1
                || nodeDesc.param2 == 0 && Math.Abs(pos1.x - pos.x) > nodeDesc.param1)
            {
                return true;
            }
            return false;
        }

        public static bool EnemyLastSkill(CSBattleUnit unit, CSCAIBehaviorTreeDesc nodeDesc)
        {
            return unit.mgr.luaAITemplates.Invoke(unit.netID, nodeDesc.id);
        }

        public static bool FightUnitDistance(CSBattleUnit unit, CSCAIBehaviorTreeDesc nodeDesc)
        {
            return unit.mgr.luaAITemplates.Invoke(unit.netID, nodeDesc.id);
        }

        /// <summary>
        /// Delegates entirely to the movement component; the descriptor is unused.
        /// </summary>
        public static bool AtTargetMovePos(CSBattleUnit unit, CSCAIBehaviorTreeDesc nodeDesc)
        {
            return unit.GetMovement().IsAtTargetMovePos();
        }

        /// <summary>
        /// The point (0, 0) serves as "no target position", so a real target exactly at the origin
        /// reads as unset.
        /// </summary>
        public static bool HasSetTargetMovePos(CSBattleUnit unit, CSCAIBehaviorTreeDesc nodeDesc)
        {
            CSPoint2D pos = unit.GetMovement().TargetMovePos;
            if (pos.x == 0 && pos.y == 0)
            {
                return false;
            }
            return true;
        }

        public static bool SummonLifeTimeLessThan(CSBattleUnit unit, CSCAIBehaviorTreeDesc nodeDesc)
        {
            return false;
        }

        public static bool AirHitUnitMoreThan(CSBattleUnit unit, CSCAIBehaviorTreeDesc nodeDesc)
        {
            return unit.mgr.luaAITemplates.Invoke(unit.netID, nodeDesc.id);
        }

        public static bool HasCastComSkillFewSecAgo(CSBattleUnit unit, CSCAIBehaviorTreeDesc nodeDesc)
        {
            return unit.mgr.luaAITemplates.Invoke(unit.netID, nodeDesc.id);
        }

        public static bool IsNeutralMineLeft(CSBattleUnit unit, CSCAIBehaviorTreeDesc nodeDesc)
        {
            return unit.mgr.luaAITemplates.Invoke(unit.netID, nodeDesc.id);
        }

        public static bool IsComSkillPointHaveManyUnit(CSBattleUnit unit, CSCAIBehaviorTreeDesc nodeDesc)
        {
            return unit.mgr.luaAITemplates.Invoke(unit.netID, nodeDesc.id);
        }

        public static bool IsPointHaveManyUnit(CSBattleUnit unit, CSCAIBehaviorTreeDesc nodeDesc)
        {
            return unit.mgr.luaAITemplates.Invoke(unit.netID, nodeDesc.id);
        }

        public static bool IsTowerCountOver(CSBattleUnit unit, CSCAIBehaviorTreeDesc nodeDesc)
        {
            return unit.mgr.luaAITemplates.Invoke(unit.netID, nodeDesc.id);
        }

        public static bool IsTowerAlive(CSBattleUnit unit, CSCAIBehaviorTreeDesc nodeDesc)
        {
            return unit.mgr.luaAITemplates.Invoke(unit.netID, nodeDesc.id);
        }

        public static bool IsTowerCount(CSBattleUnit unit, CSCAIBehaviorTreeDesc nodeDesc)
        {
            return unit.mgr.luaAITemplates.Invoke(unit.netID, nodeDesc.id);
        }

        public static bool IsBuildingUnderAttack(CSBattleUnit unit, CSCAIBehaviorTreeDesc nodeDesc)
        {
            return unit.mgr.luaAITemplates.Invoke(unit.netID, nodeDesc.id);
        }

        public static bool IsNeutralUnitHPOverOrLess(CSBattleUnit unit, CSCAIBehaviorTreeDesc nodeDesc)
        {
            return unit.mgr.luaAITemplates.Invoke(unit.netID, nodeDesc.id);
        }

        public static bool IsTowerHPOverOrLess(CSBattleUnit unit, CSCAIBehaviorTreeDesc nodeDesc)
        {
            return unit.mgr.luaAITemplates.Invoke(unit.netID, nodeDesc.id);
        }

        public static bool IsTeamAliveUnitOverOrLess(CSBattleUnit unit, CSCAIBehaviorTreeDesc nodeDesc)
        {
            return unit.mgr.luaAITemplates.Invoke(unit.netID, nodeDesc.id);
        }

        public static bool IsInWaveRange(CSBattleUnit unit, CSCAIBehaviorTreeDesc nodeDesc)
        {
            return unit.mgr.luaAITemplates.Invoke(unit.netID, nodeDesc.id);
        }

        /// <summary>
        /// Counts units in a circle of radius param1 filtered by param2, including the unit itself
        /// if the filter lets it through. param4 == 0 asks for strictly more than param3 and any
        /// other value for strictly fewer, so a count equal to param3 fails both.
        /// </summary>
        public static bool IsUnitOverOrLess(CSBattleUnit unit, CSCAIBehaviorTreeDesc nodeDesc)
        {
            if (nodeDesc == null)
            {
                return false;
            }
            int filterTeam;
            int filterLaneNum;
            CSSkillTargetProc.TargetFilterToFilterInCellPartition(nodeDesc.param2, (int)unit.AttrContainer.GetVal((int)CSBattleUnit.AttrType.Budget), out filterTeam, out filterLaneNum);
            CSPoint2D pos = unit.GetCurPos();
            int inCirNum = unit.mgr.cellpartition.GetUnitInCircle(pos.x, pos.y, nodeDesc.param1, ref s_tmpNeighborsInSkill, filterTeam, filterLaneNum, 0, true);
            if (nodeDesc.param4 == 0)
            {
                return inCirNum > nodeDesc.param3;
            }
            return inCirNum < nodeDesc.param3;
        }

        public static bool IsProbability(CSBattleUnit unit, CSCAIBehaviorTreeDesc nodeDesc)
        {
            return unit.mgr.luaAITemplates.Invoke(unit.netID, nodeDesc.id);
        }

        public static bool GroundHitUnitMoreThan(CSBattleUnit unit, CSCAIBehaviorTreeDesc nodeDesc)
        {
            return unit.mgr.luaAITemplates.Invoke(unit.netID, nodeDesc.id);
        }

        public static bool IsUnitHPOverOrLess(CSBattleUnit unit, CSCAIBehaviorTreeDesc nodeDesc)
        {
            return unit.mgr.luaAITemplates.Invoke(unit.netID, nodeDesc.id);
        }

        #endregion


        #region AITemplatesActions

        /// <summary>
        /// Fixed fallback outside the tables: casts when the target is in range, otherwise moves
        /// toward it. Passing null is fine because neither callee reads the descriptor. It reports
        /// true whatever the callees return.
        /// </summary>
        public static bool NormAIfunc(CSBattleUnit unit)
        {
            if (unit.TargetLogic.IsTargetInRange())
            {
                CastBestSkill(unit, null);
            }
            else
            {
                MoveToTarget(unit, null);
            }
            return true;
        }

        /// <summary>
        /// While the unit is attacking, dead or moving to a position, it reports true without
        /// casting, so the node does not fail just because the unit is busy. Otherwise the skill
        /// pool's own result is returned.
        /// </summary>
        public static bool CastBestSkill(CSBattleUnit unit, CSCAIBehaviorTreeDesc nodeDesc)
        {
            if (unit.LuaData.HasSimpleState((int)CSCoBaNData.State.IsAttacking) ||
                unit.LuaData.HasSimpleState((int)CSCoBaNData.State.Dead) ||
                unit.GetMovement().IsPosMoving())
            {
                return true;
            }
            return unit.SkillInstPool.CastBestSkill();
        }

        /// <summary>
        /// A feared unit reports true without moving. Otherwise it follows its path with no check
        /// on the target or the distance.
        /// </summary>
        public static bool MoveToTarget(CSBattleUnit unit, CSCAIBehaviorTreeDesc nodeDesc)
        {
            bool fear = unit.LuaData.HasSimpleState((int)CSCoBaNData.State.Fearness);
            if (fear)
            {
                return true;
            }
            unit.Movement.MoveWithPath();
            return true;
        }

        /// <summary>
        /// Unlike CastBestSkill, being busy returns false, and the Dead state is not checked.
        /// param1 is the skill id given to NoticeTriggerAISkill, so the descriptor must be
        /// non-null.
        /// </summary>
        public static bool CastSkill(CSBattleUnit unit, CSCAIBehaviorTreeDesc nodeDesc)
        {
            bool isAttacking = unit.LuaData.HasSimpleState((int)CSCoBaNData.State.IsAttacking);
            if (isAttacking || unit.GetMovement().IsPosMoving())
            {
                return false;
            }
            bool ret = unit.SkillInstPool.NoticeTriggerAISkill(nodeDesc.param1);
            return ret;
        }

        public static bool AlwaysTrue(CSBattleUnit unit, CSCAIBehaviorTreeDesc nodeDesc)
        {
            return true;
        }

        public static bool AlwayFalse(CSBattleUnit unit, CSCAIBehaviorTreeDesc nodeDesc)
        {
            return false;
        }

        /// <summary>
        /// Also skips while dizzy or dead. It reports true in every case, and the trigger's result
        /// is discarded, so a failed cast looks the same as a successful one.
        /// </summary>
        public static bool CastSkillNoCountCD(CSBattleUnit unit, CSCAIBehaviorTreeDesc nodeDesc)
        {
            bool isAttacking = unit.LuaData.HasSimpleState((int)CSCoBaNData.State.IsAttacking);
            bool isDead = unit.LuaData.HasSimpleState((int)CSCoBaNData.State.Dead);
            bool isStun = unit.LuaData.HasSimpleState((int)CSCoBaNData.State.Dizzy);
            if (isStun || isAttacking || isDead || unit.GetMovement().IsPosMoving())
            {
                return true;
            }

            unit.SkillInstPool.NoticeTriggerAISkill(nodeDesc.param1);

            return true;
        }

        /// <summary>
        /// The Fearness check comes after the null-descriptor check, so a feared unit with a null
        /// descriptor gets false here.
        /// </summary>
        public static bool MoveToTeamFront(CSBattleUnit unit, CSCAIBehaviorTreeDesc nodeDesc)
        {
            if (nodeDesc == null)
            {
                return false;
            }
            bool fear = unit.LuaData.HasSimpleState((int)CSCoBaNData.State.Fearness);
            if (fear)
            {
                return true;
            }
            unit.GetMovement().MoveToFrontUnit();
            return true;
        }

        /// <summary>
        /// Scans units within the Sight radius, filtered by param1, for the lowest
        /// HealthCur/HealthMax ratio. The minimum starts at 1.0 with a strict comparison, so a unit
        /// at full health is never chosen. Example: units at 80/100 and 30/120 give 0.8 then 0.25,
        /// and the second is chosen. On equal ratios the first in query order is kept.
        /// </summary>
        public static bool SetAITargetToLowestHPRotioUnit(CSBattleUnit unit, CSCAIBehaviorTreeDesc nodeDesc)
        {
            if (nodeDesc == null)
            {
                return false;
            }
            int filterTeam;
            int filterLaneNum;
            CSSkillTargetProc.TargetFilterToFilterInCellPartition(nodeDesc.param1, (int)unit.AttrContainer.GetVal((int)CSBattleUnit.AttrType.Budget), out filterTeam, out filterLaneNum);
            CSPoint2D pos = unit.GetCurPos();
            int inCirNum = unit.mgr.cellpartition.GetUnitInCircle(pos.x, pos.y, unit.AttrContainer.GetVal((int)CSBattleUnit.AttrType.Sight), ref s_tmpNeighborsInSkill, filterTeam, filterLaneNum, 0, true);
            double minTPerHp = 1.0f;
            int resultUnitID = 0;
            for (int it = 0; it < inCirNum; ++it)
            {
                CSBattleUnit targetPest = unit.mgr.GetUnitByID(s_tmpNeighborsInSkill[it]);
                if (targetPest == null)
                {
                    continue;
                }
                // A HealthMax of 0 yields infinity or NaN, and neither is below the current
                // minimum, so such a unit is never picked.
                double tPerHp = targetPest.AttrContainer.GetVal((int)CSBattleUnit.AttrType.HealthCur) / targetPest.AttrContainer.GetVal((int)CSBattleUnit.AttrType.HealthMax);
                if (s_tmpNeighborsInSkill[it] != unit.netID && tPerHp < minTPerHp)
                {
                    minTPerHp = tPerHp;
                    resultUnitID = s_tmpNeighborsInSkill[it];
                }
            }
            // Relies on real netIDs being above zero; 0 means nothing was found, and the action
            // then reports false without changing the target.
            if (resultUnitID > 0)
            {
                // param2 is passed as SetAITarget's second argument unchanged.
                unit.SetAITarget(resultUnitID, nodeDesc.param2);
                return true;
            }
            return false;
        }

        /// <summary>
        /// Stops movement unconditionally and ignores the descriptor.
        /// </summary>
        public static bool MoveStop(CSBattleUnit unit, CSCAIBehaviorTreeDesc nodeDesc)
        {
            unit.GetMovement().MoveStop();
            return true;
        }

        public static bool AddCommanderSkillScore(CSBattleUnit unit, CSCAIBehaviorTreeDesc nodeDesc)
        {
            return unit.mgr.luaAITemplates.Invoke(unit.netID, nodeDesc.id);
        }

        public static bool AddCommanderSkillScoreByFactor(CSBattleUnit unit, CSCAIBehaviorTreeDesc nodeDesc)
        {
            return unit.mgr.luaAITemplates.Invoke(unit.netID, nodeDesc.id);
        }

        public static bool CastCommanderSkill(CSBattleUnit unit, CSCAIBehaviorTreeDesc nodeDesc)
        {
            return unit.mgr.luaAITemplates.Invoke(unit.netID, nodeDesc.id);
        }

        /// <summary>
        /// Picks the front building by Budget modulo 2: Budget 1 uses entry 1 and Budget 2 uses
        /// entry 0. The id is set as the target without checking that the unit exists, and the
        /// action always reports true.
        /// </summary>
        public static bool SetAITargetToEnemyFrontBuilding(CSBattleUnit unit, CSCAIBehaviorTreeDesc nodeDesc)
        {
            if (nodeDesc == null)
            {
                return false;
            }
            int camp = (int)unit.AttrContainer.GetVal((int)CSBattleUnit.AttrType.Budget);
            int targetId = unit.mgr.teamFrontBuildings[camp % 2];
            unit.SetAITarget(targetId, nodeDesc.param1);
            return true;
        }

        /// <summary>
        /// Does not read the descriptor, so it also runs with null; only Fearness blocks it.
        /// </summary>
        public static bool MoveToTeamFrontPatrol(CSBattleUnit unit, CSCAIBehaviorTreeDesc nodeDesc)
        {
            bool fear = unit.LuaData.HasSimpleState((int)CSCoBaNData.State.Fearness);
            if (fear)
            {
                return true;
            }
            unit.GetMovement().MoveToTeamFrontPatrol();
            return true;
        }

        public static bool AddCommanderSkillScoreByWave(CSBattleUnit unit, CSCAIBehaviorTreeDesc nodeDesc)
        {
            return unit.mgr.luaAITemplates.Invoke(unit.netID, nodeDesc.id);
        }

        /// <summary>
        /// Queues a hero-skill cast event when the unit is alive. It reports false in every case,
        /// including after queueing.
        /// </summary>
        public static bool CastHeroSkill(CSBattleUnit unit, CSCAIBehaviorTreeDesc nodeDesc)
        {
            if (nodeDesc == null)
            {
                return false;
            }
            if (unit != null && !unit.LuaData.HasState((int)CSCoBaNData.State.Dead))
            {
                unit.EventQueue.LuaCastHeroSkillByAI();
            }
            return false;
        }

        public static bool MoveToBase(CSBattleUnit unit, CSCAIBehaviorTreeDesc nodeDesc)
        {
            return unit.mgr.luaAITemplates.Invoke(unit.netID, nodeDesc.id);
       }

        /// <summary>
        /// Sets the target to the first unit in query order within Sight range that passes filter
        /// param2, is not invisible and is not the unit itself. It is not chosen by distance.
        /// </summary>
        public static bool SetAITargetToSpecialUnitInVision(CSBattleUnit unit, CSCAIBehaviorTreeDesc nodeDesc)
        {
            if (nodeDesc == null)
            {
                return false;
            }
        
            int filterTeam;
            int filterLaneNum;
            CSSkillTargetProc.TargetFilterToFilterInCellPartition(nodeDesc.param2, (int)unit.AttrContainer.GetVal((int)CSBattleUnit.AttrType.Budget), out filterTeam, out filterLaneNum);
            CSPoint2D pos = unit.GetCurPos();
            int inCirNum = unit.mgr.cellpartition.GetUnitInCircle(pos.x, pos.y, unit.AttrContainer.GetVal((int)CSBattleUnit.AttrType.Sight), ref s_tmpNeighborsInSkill, filterTeam, filterLaneNum, 0, true);
            // result counts down once per skipped entry. Example: self first (3 → 2), then a valid
            // unit is chosen and true is returned. If every entry is skipped the count reaches 0
            // and the action reports false, so the return value says whether a target was set.
            int result = inCirNum;
            for (int it = 0; it < inCirNum; ++it)
            {
                CSBattleUnit targetPest = unit.mgr.GetUnitByID(s_tmpNeighborsInSkill[it]);
                if (targetPest == null || targetPest.LuaData.HasSimpleState((int)CSCoBaNData.State.Invisible) || unit.GetNetID() == s_tmpNeighborsInSkill[it])
                {
                    result--;
                    continue;
                }
                unit.SetAITarget(s_tmpNeighborsInSkill[it], nodeDesc.param3);
                break;
            }
            return result > 0;
        }

        /// <summary>
        /// Moves toward an enemy base position indexed by camp − 1. A non-zero param1 swaps the
        /// camp with camp % 2 + 1: 1 becomes 2 and 2 becomes 1. Camps outside 1 to the table length
        /// cause no movement, but the action still reports true.
        /// </summary>
        public static bool MoveForword(CSBattleUnit unit, CSCAIBehaviorTreeDesc nodeDesc)
        {
            if (nodeDesc == null)
            {
                return false;
            }
            bool fear = unit.LuaData.HasSimpleState((int)CSCoBaNData.State.Fearness);
            if (fear)
            {
                return true;
            }
            if (unit != null && !unit.LuaData.HasState((int)CSCoBaNData.State.Dead))
            {
                int camp = (int)unit.AttrContainer.GetVal((int)CSBattleUnit.AttrType.Budget);
                if (nodeDesc.param1 != 0)
                {
                    camp = camp % 2 + 1;
                }
                int TestType = nodeDesc.param2;
                int lane = nodeDesc.param3;
                if (camp > 0 && camp <= CSDataUtil.s_enemyBasePos.Length)
                {
                    unit.Movement.MoveToPosCanStop(CSDataUtil.s_enemyBasePos[camp - 1]);
                }  
            }
            return true;
        }

        public static bool Suicide(CSBattleUnit unit, CSCAIBehaviorTreeDesc nodeDesc)
        {
            if (nodeDesc == null)
            {
                return false;
            }
            if (unit != null && !unit.LuaData.HasState((int)CSCoBaNData.State.Dead))
            {
            }
            return true;
        }

        /// <summary>
        /// Chooses the circle's center by param1: 1 uses the unit's birth coordinates, 2 uses
        /// (param3, param4), and anything else uses the current position. param2 is passed as
        /// MoveInRound's second argument.
        /// </summary>
        public static bool MoveInRound(CSBattleUnit unit, CSCAIBehaviorTreeDesc nodeDesc)
        {
            if (nodeDesc == null)
            {
                return false;
            }
            if (unit != null)
            {
                CSPoint2D pos = unit.GetCurPos();
                if (nodeDesc.param1 == 1)
                {
                    pos = new CSPoint2D(unit.bornX, unit.bornY);
                }
                else if (nodeDesc.param1 == 2)
                {
                    pos = new CSPoint2D(nodeDesc.param3, nodeDesc.param4);
                }
                else
                {
                    pos = unit.GetCurPos();
                }
                unit.GetMovement().MoveInRound(pos, nodeDesc.param2);
            }
            return true;
        }

        /// <summary>
        /// After a successful trigger, saves the position as one double: floor(x·10) plus
        /// floor(y·10)·10^-5. Example: (12.34, 56.78) gives 123 + 0.00567 = 123.00567, which
        /// OutLastSkillRange reads back as (12.3, 56.7). The y part stays in the fraction only
        /// while floor(y·10) is below 100000.
        /// </summary>
        public static bool CastSkillAndSavePos(CSBattleUnit unit, CSCAIBehaviorTreeDesc nodeDesc)
        {
            bool isAttacking = unit.LuaData.HasSimpleState((int)CSCoBaNData.State.IsAttacking);
            bool isDead = unit.LuaData.HasSimpleState((int)CSCoBaNData.State.Dead);
            // The busy check runs before the null-descriptor check. A busy unit therefore reports
            // false whether or not a descriptor was given.
            if (isAttacking || isDead || unit.GetMovement().IsPosMoving())
            {
                return false;
            }
            if (nodeDesc == null)
            {
                return false;
            }
            bool ret = unit.SkillInstPool.NoticeTriggerAISkill(nodeDesc.param1);
            if (ret)
            {
                CSPoint2D pos = unit.GetCurPos();
                double dpos = 0;
                dpos = Math.Floor(pos.x*10);
                dpos += Math.Floor(pos.y*10)*0.00001;
                unit.AttrContainer.SetVal((int)CSBattleUnit.AttrType.LastSkillPos, dpos);
            }
            return ret;
        }

        public static bool CastUnitSkill(CSBattleUnit unit, CSCAIBehaviorTreeDesc nodeDesc)
        {
            return unit.mgr.luaAITemplates.Invoke(unit.netID, nodeDesc.id);
        }

        public static bool CastCommanderSkillForHaouNoTamago(CSBattleUnit unit, CSCAIBehaviorTreeDesc nodeDesc)
        {
            return unit.mgr.luaAITemplates.Invoke(unit.netID, nodeDesc.id);
        }

        /// <summary>
        /// Removes Fearness first, so unlike the other moves fear does not block this one. It then
        /// heads to the current target's position. A target with either coordinate equal to zero is
        /// not approached, which is a looser test than the both-zero test in HasSetTargetMovePos.
        /// </summary>
        public static bool MoveToTargetPos(CSBattleUnit unit, CSCAIBehaviorTreeDesc nodeDesc)
        {
            if (nodeDesc == null)
            {
                return false;
            }
            if (unit != null && !unit.LuaData.HasState((int)CSCoBaNData.State.Dead))
            {
                
                unit.StateCtrl.RemoveSimpleState((int)CSCoBaNData.State.Fearness, false);
                CSBattleUnit target = unit.GetCurTarget();
                if (target == null)
                {
                    return true;
                }
                CSPoint2D pos = target.GetCurPos();
                if (pos.x != 0 && pos.y != 0)
                {
                    unit.GetMovement().MoveToPos(pos);
                }
            }
            return true;
        }

        /// <summary>
        /// Delegates to the movement component and reports true once the descriptor is non-null.
        /// </summary>
        public static bool ClearTargetPos(CSBattleUnit unit, CSCAIBehaviorTreeDesc nodeDesc)
        {
            if (nodeDesc == null)
            {
                return false;
            }
            unit.GetMovement().ClearTargetMovePos();
            return true;
        }

        /// <summary>
        /// Only a summon whose owner resolves circles around the owner's current position, with
        /// param1 as MoveByCircle's second argument. The action reports false in every case, even
        /// when it moved.
        /// </summary>
        public static bool MoveCircleByOwner(CSBattleUnit unit, CSCAIBehaviorTreeDesc nodeDesc)
        {
            if (nodeDesc == null)
            {
                return false;
            }
            bool isSummon;
            CSBattleUnit ownerUnit = unit.GetSummonOwner(out isSummon);
            if (isSummon && ownerUnit != null)
            {
                unit.GetMovement().MoveByCircle(ownerUnit.GetCurPos(), nodeDesc.param1);
            }
            return false;
        }

        /// <summary>
        /// A feared unit reports true and a busy one reports false. With param1 == 0 the camp is
        /// swapped as in MoveForword, otherwise the own camp is used. The unit then heads to that
        /// camp's born position from the test config within param2 time. Example: camp 2 with
        /// param1 0 becomes 1 and uses entry 0.
        /// </summary>
        public static bool MoveBackward(CSBattleUnit unit, CSCAIBehaviorTreeDesc nodeDesc)
        {
            if (nodeDesc == null)
            {
                return false;
            }
            bool fear = unit.LuaData.HasSimpleState((int)CSCoBaNData.State.Fearness);
            if (fear)
            {
                return true;
            }
            bool isAttacking = unit.LuaData.HasSimpleState((int)CSCoBaNData.State.IsAttacking);
            if (isAttacking || unit.GetMovement().IsPosMoving())
            {
                return false;
            }
            if (unit != null && !unit.LuaData.HasState((int)CSCoBaNData.State.Dead))
            {
                int camp = (int)unit.AttrContainer.GetVal((int)CSBattleUnit.AttrType.Budget);
                if (nodeDesc.param1 == 0)
                {
                    camp = camp % 2 + 1;
                }
                int moveTime = nodeDesc.param2;
                CSCTestConf testConf = CSCGameDB.GetInstance().GetTestConf();
                if (camp > 0 && camp <= testConf.unitBornPoses.Length)
                {
                    CSPoint2D bornPos = testConf.unitBornPoses[camp - 1];
                    unit.GetMovement().MoveToPosOnTime(bornPos, moveTime);
                }
            }
            return true;
        }

        /// <summary>
        /// Gathers visible units in Sight range, filtered by param1, excluding itself and invisible
        /// units. It ranks them by the attribute whose id is param3 and walks from the highest
        /// value down. The first one without buff param4 wins. If every candidate has the buff, the
        /// one with the fewest layers wins. param2 goes to SetAITarget.
        /// </summary>
        public static bool SetAITargetToSpecialUnitInVisionAttrTop(CSBattleUnit unit, CSCAIBehaviorTreeDesc nodeDesc)
        {
            if (nodeDesc == null)
            {
                return false;
            }
            int filterTeam;
            int filterLaneNum;
            CSSkillTargetProc.TargetFilterToFilterInCellPartition(nodeDesc.param1, (int)unit.AttrContainer.GetVal((int)CSBattleUnit.AttrType.Budget), out filterTeam, out filterLaneNum);
            CSPoint2D pos = unit.GetCurPos();
            int inCirNum = unit.mgr.cellpartition.GetUnitInCircle(pos.x, pos.y, unit.AttrContainer.GetVal((int)CSBattleUnit.AttrType.Sight), ref s_tmpNeighborsInSkill, filterTeam, filterLaneNum, 0, true);
            // A new list is allocated on every evaluation.
            List<CSBattleUnit> targetList = new List<CSBattleUnit>();
            for (int it = 0; it < inCirNum; ++it)
            {
                CSBattleUnit targetPest = unit.mgr.GetUnitByID(s_tmpNeighborsInSkill[it]);
                if (targetPest == null || unit.GetNetID() == s_tmpNeighborsInSkill[it] || targetPest.LuaData.HasSimpleState((int)CSCoBaNData.State.Invisible))
                {
                    continue;
                }
                
                targetList.Add(targetPest);
            }

            if (targetList.Count <= 0)
            {
                return false;
            }
            // Sorts ascending by the chosen attribute. List.Sort is not stable, so units with
            // equal values may come in any order.
            targetList.Sort((CSBattleUnit x, CSBattleUnit y) => { return x.AttrContainer.GetVal(nodeDesc.param3).CompareTo(y.AttrContainer.GetVal(nodeDesc.param3)); });

            CSBattleUnit result = targetList[targetList.Count - 1];
            // 0 means "no layer seen yet". Example: values A 10, B 20, C 30. C has 2 layers, so it
            // is picked with 2. B has 1 layer, so it is picked with 1. A has no buff and wins
            // outright.
            int lowestBufflayer = 0;
            for (int it = targetList.Count - 1; it >= 0; --it)
            {
                if (!targetList[it].BuffCtrl.HasBuff(nodeDesc.param4))
                {
                    result = targetList[it];
                    break;
                }

                // The strict comparison keeps the higher-ranked unit when layer counts tie.
                if (targetList[it].BuffCtrl.GetBuffLayer(nodeDesc.param4) < lowestBufflayer || lowestBufflayer == 0)
                {
                    result = targetList[it];
                    lowestBufflayer = targetList[it].BuffCtrl.GetBuffLayer(nodeDesc.param4);
                }
            }

            unit.SetAITarget(result.GetNetID(), nodeDesc.param2);
            return true;
        }

        /// <summary>
        /// Moves to a born position from the test config shifted by (param2, param3). It reports
        /// true even when the camp index is out of range and no move is made.
        /// </summary>
        public static bool MoveForwordBornPos(CSBattleUnit unit, CSCAIBehaviorTreeDesc nodeDesc)
        {
            if (nodeDesc == null)
            {
                return false;
            }
            bool fear = unit.LuaData.HasSimpleState((int)CSCoBaNData.State.Fearness);
            if (fear)
            {
                return true;
            }
            if (unit != null && !unit.LuaData.HasState((int)CSCoBaNData.State.Dead))
            {
                int camp = (int)unit.AttrContainer.GetVal((int)CSBattleUnit.AttrType.Budget);
                if (nodeDesc.param1 == 0)
                {
                    // param1 == 0 uses camp modulo 2 as a 0-based index. Otherwise the 1-based camp
                    // value is shifted to a 0-based index and checked against the spawn table.
                    camp = camp % 2;
                }
                else
                {
                    camp = camp - 1;
                }
                // Example: Budget 1 with param1 0 uses entry 1, and with non-zero param1 uses
                // entry 0; Budget 2 gives entry 0 and entry 1. The two modes pick opposite entries
                // for camps 1 and 2.
                double offsetX = nodeDesc.param2;
                double offsetY = nodeDesc.param3;
                CSCTestConf testConf = CSCGameDB.GetInstance().GetTestConf();
                // The index is zero-based here, unlike MoveBackward, so the check is against the
                // table length directly.
                if (camp >= 0 && camp < testConf.unitBornPoses.Length)
                {
                    CSPoint2D targetPos = new CSPoint2D(testConf.unitBornPoses[camp].x + offsetX, testConf.unitBornPoses[camp].y + offsetY);
                    unit.GetMovement().MoveToPosCanStop(targetPos);
                }
            }
            return true;
        }

        public static bool CastCommanderSkillStage2(CSBattleUnit unit, CSCAIBehaviorTreeDesc nodeDesc)
        {
            return unit.mgr.luaAITemplates.Invoke(unit.netID, nodeDesc.id);
        }

        /// <summary>
        /// param1 is the attribute id. param2 == 0 asks for strictly above param3 and any other
        /// value for strictly below, so a value equal to param3 fails both.
        /// </summary>
        public static bool IsUnitAttrOverOrLess(CSBattleUnit unit, CSCAIBehaviorTreeDesc nodeDesc)
        {
            if (nodeDesc == null)
            {
                return false;
            }
            double attr = unit.AttrContainer.GetVal(nodeDesc.param1);
            if (nodeDesc.param2 == 0)
            {
                return attr > nodeDesc.param3;
            }
          
                return attr < nodeDesc.param3;
        }
        /// <summary>
        /// param1 is the resource id. A null descriptor yields false, the same result as when such
        /// a unit is present, so the two cases cannot be told apart from the return value.
        /// </summary>
        public static bool NoSuchUnitInBattle(CSBattleUnit unit, CSCAIBehaviorTreeDesc nodeDesc)
        {
            if (nodeDesc == null)
            {
                return false;
            }
            
            // Returns the negated result of HasUnitsInBattleByResID for resource id param1.
            return !unit.mgr.HasUnitsInBattleByResID(nodeDesc.param1);
        }

        #endregion
    }
}

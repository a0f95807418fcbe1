/*
 * Implements the leaf nodes of a battle unit's AI behaviour tree as static functions that take a
 * unit and a node descriptor and return success or failure. Conditions read the unit's attributes,
 * current target, buffs and neighbours found through the manager's cell partition. Actions issue
 * movement, skill-casting or target-selection commands on the unit. The descriptor's param1 to
 * param4 mean something different in each function, and many entries hand the whole decision to
 * the manager's Lua templates, keyed by the unit's net ID and the node id. The arrays conds and
 * acts expose the functions by position, and every neighbour query fills one shared static buffer.
 */
using System.Collections.Generic;
using UnityEngine;
using System;

namespace CSU1CS
{
    /// <summary>
    /// Holds no instance state. The only mutable static field is the neighbour buffer, so these
    /// functions must not be run over each other.
    /// </summary>
    static class AITemplates
    {//伪代码的程序模块模板
#region 条件:

        //检查单位ai目标是否在攻击范围内(含)
        public static bool IsTagetInRange(CSBattleUnit unit, CSCAIBehaviorTreeDesc nodeDesc)
        {
            // The range rule lives in the unit's TargetLogic, so this condition always agrees with
            // the range check that NormAIfunc uses to choose between casting and moving.
            return unit.TargetLogic.IsTargetInRange();
        }
        
        /// <summary>
        /// Scratch buffer of 256 net IDs that each cell-partition query fills, passed by ref. Only
        /// the first N entries are meaningful, where N is the count returned by that same query,
        /// and the next query overwrites them.
        /// </summary>
        static int[] s_tmpNeighborsInSkill = new int[256];
        //检查单位是否有指定buff
        public static bool HasBuff(CSBattleUnit unit, CSCAIBehaviorTreeDesc nodeDesc)
        {
            // A missing descriptor fails the condition, because the buff id comes from param1.
            if (nodeDesc == null)
            {
                return false;
            }
            // Succeeds when the unit carries the buff whose id is param1.
            return unit.BuffCtrl.HasBuff(nodeDesc.param1);
        }

        //检查单位是否没有指定buff
        public static bool NotHasBuff(CSBattleUnit unit, CSCAIBehaviorTreeDesc nodeDesc)
        {
            // Also fails on a null descriptor, so a null does not become a success through the
            // negation below.
            if (nodeDesc == null)
            {
                return false;
            }
            return !unit.BuffCtrl.HasBuff(nodeDesc.param1);
        }


        //检查单位ai目标是否不在攻击范围内
        public static bool IsNotTagetInRange(CSBattleUnit unit, CSCAIBehaviorTreeDesc nodeDesc)
        {
            // Exact negation of IsTagetInRange.
            return !unit.TargetLogic.IsTargetInRange();
        }

        //检查单位ai目标是否在指定的范围内
        //param1:最大范围
        //param2：最小范围
        //param3：最大最小范围的浮动百分比，人物的半径会影响范围，这里可以对最大最小范围做百分比浮动
        public static bool IsTagetInSpecialRange(CSBattleUnit unit, CSCAIBehaviorTreeDesc nodeDesc)
        {
            // Only a null descriptor, a missing current target or missing unit data make this fail
            // early. Every other case goes on to the distance test.
            if (nodeDesc == null)
            {
                return false;
            }
            CSBattleUnit target = unit.GetCurTarget();
            if (target == null)
            {
                return false;
            }
            // Both units' static data is looked up by resource ID because the ranges are widened
            // or narrowed by their radii.
            CSCUnitSDesc unitDesc = CSCGameDB.GetInstance().GetUnitSDesc(unit.GetResID());
            CSCUnitSDesc targetDesc = CSCGameDB.GetInstance().GetUnitSDesc(target.GetResID());
            if (unitDesc == null || targetDesc == null)
            {
                return false;
            }

            // The outer bound adds both radii. The inner bound adds the unit's own radius and
            // subtracts the target's. Example: param1 300, param2 100, own radius 20, target
            // radius 30 gives max 350 and min 90.
            double maxRange = nodeDesc.param1 + unitDesc.radius + targetDesc.radius;
            double minRange = nodeDesc.param2 + unitDesc.radius - targetDesc.radius;
            CSCUnitTipsDesc unitTipsDesc = CSCGameDB.GetInstance().GetUnitTipsDesc(unit.GetResID());
            // Only units whose tips data has the plain attack type get attr_39 added to both
            // bounds. Ranged types keep the raw bounds.
            if (unitTipsDesc != null && unitTipsDesc.attack_type == (int)eAttackType.AttackType_Attack)
            {// Effect101 近战攻击范围修正
                double attrRange = (double)unit.AttrContainer.GetVal((int)eAttrType.attr_39);
                maxRange += attrRange;
                minRange += attrRange;
            }
            // param3 is a percentage of the already-adjusted maximum. Continuing the example with
            // param3 10: max grows by 35 to 385, then min drops by 385*10/100 = 38.5 to 51.5.
            if (nodeDesc.param3 > 0)
            {//范围修正 Effect106
                maxRange += (maxRange * nodeDesc.param3 / 100);
                minRange -= (maxRange * nodeDesc.param3 / 100);
            }
            CSPoint2D posSelf = unit.GetCurPos();
            CSPoint2D posTarget = target.GetCurPos();
            // Squared distance is compared against squared bounds, which avoids a square root.
            // That only works because min is clamped to zero first, since a negative min would
            // square to a positive value.
            double distanceSqr = posSelf.DistanceSqr(posTarget);
            if (minRange < 0) minRange = 0;
            // Both ends are exclusive. A target exactly on either bound is reported as out of
            // range.
            if (distanceSqr < maxRange * maxRange && distanceSqr > minRange * minRange)
            {
                return true;
            }
            return false;
        }

        //param1:一定范围 param2：目标划分，param3:是否存在 1存在
        public static bool NoSpecialUnitsInRound(CSBattleUnit unit, CSCAIBehaviorTreeDesc nodeDesc)
        {
            // param2 is the target filter, param1 the radius, and param3 chooses the polarity.
            if (nodeDesc == null)
            {
                return false;
            }
            int unitCamp;
            int battleFilter;
            // The filter id is turned into a camp and battle filter relative to the unit's own
            // side, attr_52, before the spatial query.
            CSSkillTargetProc.TargetFilterToFilterInCellPartition(nodeDesc.param2, (int)unit.AttrContainer.GetVal((int)eAttrType.attr_52), out unitCamp, out battleFilter);
            CSPoint2D posSelf = unit.GetCurPos();
            // Neighbours inside a circle of radius param1 around the unit's position, written into
            // the shared buffer.
            int unitInRound = unit.mgr.cellpartition.GetUnitInCircle(posSelf.x, posSelf.y, nodeDesc.param1, ref s_tmpNeighborsInSkill, unitCamp, battleFilter);
            int count = unitInRound;
            // The unit may match its own filter, so it is removed from the count once. The loop
            // stops at the first match.
            for (int i = 0; i < unitInRound; i++)
            {
                if (s_tmpNeighborsInSkill[i] == unit.netID) //忽略自己
                { count--; break; }
            }

            // With param3 above zero the node succeeds if any other matching unit is nearby.
            // Otherwise it succeeds only when there are none.
            if (nodeDesc.param3 > 0)
                return count > 0;
            else
                return count <= 0;
        }
        public static bool IsTeamFrontUnit(CSBattleUnit unit, CSCAIBehaviorTreeDesc nodeDesc)
        {
            if (nodeDesc == null)
            {
                return false;
            }
            // The decision about which unit is the team front belongs entirely to the manager.
            return unit.mgr.IsTeamFrontUnit(unit.netID);
        }
        //param1:过滤条件
        public static bool IsTargetFiltered(CSBattleUnit unit, CSCAIBehaviorTreeDesc nodeDesc)
        {
            if (nodeDesc == null)
            {
                return false;
            }
            CSBattleUnit target = unit.GetCurTarget();
            if (target == null)
            {
                return false;
            }
            // Succeeds when the current target passes the property filter in param1, judged from
            // this unit's point of view.
            return CSSkillTargetProc.TargetProp(target, nodeDesc.param1, unit);
        }
        //param1:过滤条件
        public static bool HasEmptyHPUnitInSkillRange(CSBattleUnit unit, CSCAIBehaviorTreeDesc nodeDesc)
        {
            if (nodeDesc == null)
            {
                return false;
            }
            int unitCamp;
            int battleFilter;
            // Same query as NoSpecialUnitsInRound, but the radius comes from the unit's attr_53
            // instead of the descriptor.
            CSSkillTargetProc.TargetFilterToFilterInCellPartition(nodeDesc.param1, (int)unit.AttrContainer.GetVal((int)eAttrType.attr_52), out unitCamp, out battleFilter);
            CSPoint2D posSelf = unit.GetCurPos();
            int unitInRound = unit.mgr.cellpartition.GetUnitInCircle(posSelf.x, posSelf.y, unit.AttrContainer.GetVal((int)eAttrType.attr_53), ref s_tmpNeighborsInSkill, unitCamp, battleFilter);
            for (int i = 0; i < unitInRound; i++)
            {
                // Buffer entries may refer to units the manager no longer returns, so each one is
                // looked up and skipped if missing.
                CSBattleUnit target = unit.mgr.GetUnitByID(s_tmpNeighborsInSkill[i]);
                if (target == null)
                    continue;
                if (unit.GetNetID() == s_tmpNeighborsInSkill[i])
                    continue;
                // attr_1 below attr_4 is the same pair that CheckUnitHpPercent reads as current
                // and maximum HP. Any damaged unit other than self returns true at once.
                if (target.AttrContainer.GetVal((int)eAttrType.attr_1) < target.AttrContainer.GetVal((int)eAttrType.attr_4))
                { return true; }

            }
            return false;
        }


        //param1:1
        public static bool AITargetTeamProp(CSBattleUnit unit, CSCAIBehaviorTreeDesc nodeDesc)
        {
            CSBattleUnit target = unit.GetCurTarget();
            if (target == null)
            { return false; }
            // The target is looked up again by net ID, so a target the manager no longer returns
            // counts as a failure in both branches.
            CSBattleUnit unitTarget = unit.mgr.GetUnitByID(target.GetNetID());
            bool isOK = false;
            // param1 equal to 1 asks whether the target is on the same side (attr_52). Any other
            // value asks whether it is on a different side.
            if (nodeDesc.param1 == 1)
            {
                if (unitTarget != null && unitTarget.AttrContainer.GetVal((int)eAttrType.attr_52) == unit.AttrContainer.GetVal((int)eAttrType.attr_52))
                { isOK = true; }
                else
                { isOK = false; }
            }
            else
            {
                if (unitTarget != null && unitTarget.AttrContainer.GetVal((int)eAttrType.attr_52) != unit.AttrContainer.GetVal((int)eAttrType.attr_52))
                { isOK = true; }
                else
                { isOK = false; }
            }
            return isOK;
        }

        public static bool HasAttackingUnitNear(CSBattleUnit unit, CSCAIBehaviorTreeDesc nodeDesc)
        {
            if (nodeDesc == null)
            {
                return false;
            }
            int unitCamp;
            int battleFilter;
            // The filter comes from param1 and the radius from attr_53. param2 is not read here.
            CSSkillTargetProc.TargetFilterToFilterInCellPartition(nodeDesc.param1, (int)unit.AttrContainer.GetVal((int)eAttrType.attr_52), out unitCamp, out battleFilter);
            CSPoint2D posSelf = unit.GetCurPos();
            int unitInRound = unit.mgr.cellpartition.GetUnitInCircle(posSelf.x, posSelf.y, unit.AttrContainer.GetVal((int)eAttrType.attr_53), ref s_tmpNeighborsInSkill, unitCamp, battleFilter);
            for (int i = 0; i < unitInRound; i++)
            {
                CSBattleUnit target = unit.mgr.GetUnitByID(s_tmpNeighborsInSkill[i]);
                // The first neighbour in the attack state decides the result, and the loop stops
                // there.
                if (target.LuaData.HasState((int)eUnitState.state_attack))
                {
                    // param3 above zero means "an attacking unit exists". Otherwise the node means
                    // "none exists".
                    return (nodeDesc.param3 > 0);
                }
            }
            // Reached only when no neighbour is attacking, so the polarity is the inverse of the
            // early return above.
            return (nodeDesc.param3 <= 0);
        }
        //目标是否在指定角度内
        //param1:朝向最小角度 和x轴逆时针夹角 param 出生方逆时针有效
        //param2:朝向最大角度
        public static bool IsTargetInSpecialAngle(CSBattleUnit unit, CSCAIBehaviorTreeDesc nodeDesc)
        {
            if (nodeDesc == null)
            {
                return false;
            }
            CSBattleUnit target = unit.GetCurTarget();
            if (target == null)
            {
                return false;
            }
            //计算单位夹角
            CSCUnitSDesc unitDesc = CSCGameDB.GetInstance().GetUnitSDesc(unit.GetResID());
            CSCUnitSDesc targetDesc = CSCGameDB.GetInstance().GetUnitSDesc(target.GetResID());
            if (unitDesc == null || targetDesc == null)
            {
                return false;
            }
            CSPoint2D posSelf = unit.GetCurPos();
            CSPoint2D posTarget = target.GetCurPos();
            // Read but not used in the angle computation.
            int unitCamp = (int)unit.AttrContainer.GetVal((int)eAttrType.attr_52);    //出生方 
            CSPoint2D curDir = unit.GetCurDir();                 //当前朝向
            // Unit vector from the unit to its target, compared against the unit's current facing.
            CSPoint2D targetDir = posTarget - posSelf;               //目标方向
            targetDir.Normalize();
            double angle = CSPoint2D.AngleBetween(curDir, targetDir);
            // addDir is the facing turned by a right angle, (y, -x). Its dot product with the
            // target direction tells which side of the facing the target is on.
            CSPoint2D addDir = new CSPoint2D(curDir.y, -1 * curDir.x);
            if ((addDir.x * targetDir.x + addDir.y * targetDir.y) < 0)
            {
                // The angle is mapped to 0..360 so that it grows from the facing toward the addDir
                // side. Example: facing (1,0) gives addDir (0,-1). A target toward (0,-1) stays at
                // 90, and a target toward (0,1) becomes 270.
                angle = 360 - angle;
            }
            // A window whose start is greater than its end wraps past 360. The end is lifted by
            // 360 so the range stays continuous. Example: param1 300 and param2 60 become
            // 300..420.
            if (nodeDesc.param1 > nodeDesc.param2)
            {
                nodeDesc.param2 += 360;
            }
            // The angle is lifted the same way, so in the example an angle of 30 becomes 390 and
            // falls inside 300..420.
            if (angle < nodeDesc.param1)
            {
                angle += 360;
            }
            // The start is inclusive and the end exclusive.
            if (angle >= nodeDesc.param1 && angle < nodeDesc.param2)
            {
                return true;
            }
            return false;
        }

        public static bool CurWaveHasCastSkill(CSBattleUnit unit, CSCAIBehaviorTreeDesc nodeDesc)
        {
            // Decided entirely in Lua. Invoke receives the unit's net ID and the node id, and its
            // boolean is returned unchanged. The same one-line pattern recurs for every Lua-backed
            // entry below.
            return unit.mgr.luaAITemplates.Invoke(unit.netID, nodeDesc.id);
        }

        public static bool CheckCommanderSkillScore(CSBattleUnit unit, CSCAIBehaviorTreeDesc nodeDesc)
        {
            return unit.mgr.luaAITemplates.Invoke(unit.netID, nodeDesc.id);
        }
        //建筑已建立/固有组件已安装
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

        public static bool MostTargetForSkill(CSBattleUnit unit, CSCAIBehaviorTreeDesc nodeDesc)
        {
            return unit.mgr.luaAITemplates.Invoke(unit.netID, nodeDesc.id);
        }
        //param1:群体配置内容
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
        /// param1 equal to 1 asks whether the current target is a building. Any other value asks
        /// whether it is not.
        /// </summary>
        public static bool AItargetIsBuilding(CSBattleUnit unit, CSCAIBehaviorTreeDesc nodeDesc)
        {
            if (nodeDesc == null)
            {
                return false;
            }
            CSBattleUnit target = unit.GetCurTarget();
            if (target == null)
            {
                return false;
            }
            // The building check uses ai_type from the target's static data, looked up by resID.
            CSCUnitSDesc targetDesc = CSCGameDB.GetInstance().GetUnitSDesc(target.resID);
            if (nodeDesc.param1 == 1)
            {
                return targetDesc.ai_type == (int)eAIType.AIType_Building;
            }
            else
            {
                return targetDesc.ai_type != (int)eAIType.AIType_Building;
            }
        }

        public static bool IsPlayerControlledByAI(CSBattleUnit unit, CSCAIBehaviorTreeDesc nodeDesc)
        {
            if (nodeDesc == null)
            {
                return false;
            }
            // Succeeds when misc_3 for the owning player index is positive. The flag is held per
            // player by the manager, not per unit.
            return unit.mgr.GetPlayerMiscVal(unit.GetPlayerIdx(), (int)eMiscType.misc_3) > 0;  //玩家控制
        }
        
        public static bool TimeSinceLastAttackTimeCmp(CSBattleUnit unit, CSCAIBehaviorTreeDesc nodeDesc)
        {
            if (nodeDesc == null)
            {
                return false;
            }
            // A non-positive attr_54 always fails the node, whichever comparison param1 selects.
            if ((int)unit.AttrContainer.GetVal((int)eAttrType.attr_54) <= 0)
            {
                return false;
            }
            // param1 above zero selects "attr_54 below param2". Otherwise it selects "above
            // param2". Both comparisons are strict.
            bool lg = (nodeDesc.param1 > 0); // 1:< 0:>
            if (lg)
            {
                return ((int)unit.AttrContainer.GetVal((int)eAttrType.attr_54) < nodeDesc.param2);
            }
            else
            {
                return ((int)unit.AttrContainer.GetVal((int)eAttrType.attr_54) > nodeDesc.param2);
            }
        }

        public static bool CheckUnitHpPercent(CSBattleUnit unit, CSCAIBehaviorTreeDesc nodeDesc)
        {
            if (nodeDesc == null)
            {
                return false;
            }
            int curHP = (int)unit.AttrContainer.GetVal((int)eAttrType.attr_1);
            int maxHP = (int)unit.AttrContainer.GetVal((int)eAttrType.attr_4);
            // Example: curHP 30 and maxHP 120 give a ratio of 25.0, which is compared with param2
            // as a whole-number percentage.
            double ratio = (double)curHP / (double)maxHP * 100.0D;
            // param1 equal to 0 selects "greater than param2". Any other value selects "less
            // than". Neither includes equality.
            if (nodeDesc.param1 == 0) //>
            {
                return ratio > nodeDesc.param2;
            }
            else
            {
                return ratio < nodeDesc.param2;
            }
        }

        public static bool UnitOverMap(CSBattleUnit unit, CSCAIBehaviorTreeDesc nodeDesc)
        {
            if (nodeDesc == null)
            {
                return false;
            }
            // Whatever the unit's state, this condition returns false.
            if (unit != null && unit.LuaData.HasState((int)eUnitState.state_die))
            {
                int unitCamp = (int)unit.AttrContainer.GetVal((int)eAttrType.attr_52);    //出生方
                CSPoint2D posSelf = unit.GetCurPos();
            }
            return false;
        }

        /// 随机概率 base配置为1到10000，为万分比的概率
        public static bool ProbalityInRange(CSBattleUnit unit, CSCAIBehaviorTreeDesc nodeDesc)
        {
            if (nodeDesc == null)
            {
                return false;
            }

            // The draw comes from the unit's own random source, csRamdom. param1 is a chance out
            // of 10000: with param1 2500, any draw below 2500 succeeds.
            int randVal = unit.csRamdom.Get(0, 10000);
            if (randVal < nodeDesc.param1) //如果小于概率就返回成功，逻辑上策划的意思也是大于随机数
            {
                return true;

            }
            return false;
        }

        public static bool OutLastSkillRange(CSBattleUnit unit, CSCAIBehaviorTreeDesc nodeDesc)
        {
            if (nodeDesc == null)
            {
                return false;
            }

            // param1 is the radius, squared below for the comparison.
            int fRange = nodeDesc.param1;
            // attr_64 holds the position saved by CastSkillAndSavePos, packed as floor(x*10) in
            // the integer part and floor(y*10)*0.00001 in the fraction.
            double index = unit.AttrContainer.GetVal((int)eAttrType.attr_64);

            CSPoint2D curpos;
            curpos = new CSPoint2D();
            // Decoding reverses the packing. Example: position (12.34, 5.67) was stored as
            // 123.00056, which decodes to x 12.3 and y 5.6. The value y*10 must stay below 100000
            // to fit in the fraction.
            curpos.x = System.Math.Floor(index) * 0.1;
            curpos.y = (index - System.Math.Floor(index)) * 10000;

            // Strictly farther than param1 from the saved point succeeds. An unset attr_64 decodes
            // to the point (0,0).
            if (unit.GetCurPos().DistanceSqr(curpos) > fRange * fRange)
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


        //自身血量百分比小于等于param1的条件判断
        public static bool SelfHPBelowPercent(CSBattleUnit unit, CSCAIBehaviorTreeDesc nodeDesc)
        {
            // Divides as doubles, so no integer truncation. Example: 45 of 150 is 30.0, which
            // succeeds for param1 30 because the test includes equality.
            double nowHP = unit.AttrContainer.GetVal((int)eAttrType.attr_1);
            double maxHP = unit.AttrContainer.GetVal((int)eAttrType.attr_4);
            if (nowHP / maxHP * 100.0D <= nodeDesc.param1)
            {
                return true;
            }
            return false;
        }

        //存活时长判断，param1，param2，param3 param1：大于 param2：小于 param3:是否在p1到p2之间选择 1是
        public static bool UnitAliveTime(CSBattleUnit unit, CSCAIBehaviorTreeDesc nodeDesc)
        {
            // attr_59 is the unit's alive time, truncated to int.
            int liveTime = (int)unit.AttrContainer.GetVal((int)eAttrType.attr_59);
            int checkTime = nodeDesc.param1;
            // With param3 set, the threshold is drawn from param1..param2 by the unit's random
            // source on each evaluation. Otherwise it is param1.
            if (nodeDesc.param3 > 0)
            {
                checkTime = unit.csRamdom.Get(nodeDesc.param1, nodeDesc.param2);

            }
            // The threshold itself counts as reached.
            if (liveTime >= checkTime)
            { return true; }

            return false;
        }

        /// 是否小于项链距离 param1：距离, param2 小于1 大于0
        public static bool FrontAirUnitDistance(CSBattleUnit unit, CSCAIBehaviorTreeDesc nodeDesc)
        {
            // The front air unit is taken from the manager's two-slot table, indexed by the unit's
            // side modulo 2. A missing unit fails the node.
            int fronAirUnitid = unit.mgr.teamFrontAirUnits[(int)unit.AttrContainer.GetVal((int)eAttrType.attr_52) % 2];
            CSBattleUnit fronAirUnit = unit.mgr.GetUnitByID(fronAirUnitid);
            if (fronAirUnit == null)
                return false;
            CSPoint2D fronAirPos = fronAirUnit.GetCurPos();
            CSPoint2D unitPos = unit.GetCurPos();

            // Only the horizontal gap is measured. param2 equal to 1 means "closer than param1"
            // and 0 means "farther". Any other param2 always fails.
            if (nodeDesc.param2 == 1 && Math.Abs(unitPos.x - fronAirPos.x) < nodeDesc.param1)
            { return true; }
            else if (nodeDesc.param2 == 0 && Math.Abs(unitPos.x - fronAirPos.x) > nodeDesc.param1)
            { return true; }

            return false;
        }

        public static bool EnemyLastSkill(CSBattleUnit unit, CSCAIBehaviorTreeDesc nodeDesc)
        {
            return unit.mgr.luaAITemplates.Invoke(unit.netID, nodeDesc.id);
        }

        //param1距离判断 不用p2了p1就够了
        public static bool FightUnitDistance(CSBattleUnit unit, CSCAIBehaviorTreeDesc nodeDesc)
        {
            return unit.mgr.luaAITemplates.Invoke(unit.netID, nodeDesc.id);
        }

        public static bool AtTargetMovePos(CSBattleUnit unit, CSCAIBehaviorTreeDesc nodeDesc)
        {
            // Answered entirely by the movement component.
            return unit.GetMovement().IsAtTargetMovePos();
        }

        public static bool HasSetTargetMovePos(CSBattleUnit unit, CSCAIBehaviorTreeDesc nodeDesc)
        {
            CSPoint2D posTarget = unit.GetMovement().TargetMovePos;
            // The point (0,0) is used as "no target position". A real target exactly at the origin
            // would read as unset.
            if (posTarget.x == 0 && posTarget.y == 0)
            {
                return false;
            }
            return true;
        }
        //检查当前召唤单位生命存在时间小于param1
        public static bool SummonLifeTimeLessThan(CSBattleUnit unit, CSCAIBehaviorTreeDesc nodeDesc)
        {
            // Always fails; param1 is not read.
            return false;
        }
        //检查最近的战斗任务 浮空单位两次攻击间隔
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
        
        //param1:范围 param2：过滤条件 param3：数量 param4：大于0 小于1
        public static bool IsUnitOverOrLess(CSBattleUnit unit, CSCAIBehaviorTreeDesc nodeDesc)
        {
            if (nodeDesc == null)
            {
                return false;
            }
            int unitCamp;
            int battleFilter;
            CSSkillTargetProc.TargetFilterToFilterInCellPartition(nodeDesc.param2, (int)unit.AttrContainer.GetVal((int)eAttrType.attr_52), out unitCamp, out battleFilter);
            CSPoint2D posSelf = unit.GetCurPos();
            int unitInRound = unit.mgr.cellpartition.GetUnitInCircle(posSelf.x, posSelf.y, nodeDesc.param1, ref s_tmpNeighborsInSkill, unitCamp, battleFilter);
            // The count may include the unit itself if it matches the filter. param4 equal to 0
            // tests "more than param3" and any other value "fewer than". Both are strict.
            if (nodeDesc.param4 == 0)
                return unitInRound > nodeDesc.param3;       
            else
                return unitInRound < nodeDesc.param3;              
        }

        public static bool IsProbability(CSBattleUnit unit, CSCAIBehaviorTreeDesc nodeDesc)
        {
            return unit.mgr.luaAITemplates.Invoke(unit.netID, nodeDesc.id);
        }

        // 地面攻击到一个
        public static bool GroundHitUnitMoreThan(CSBattleUnit unit, CSCAIBehaviorTreeDesc nodeDesc)
        {
            return unit.mgr.luaAITemplates.Invoke(unit.netID, nodeDesc.id);
        }

        //检查单位血量百分比大于或小于 param1:大于小于 param2:hp百分比
        public static bool IsUnitHPOverOrLess(CSBattleUnit unit, CSCAIBehaviorTreeDesc nodeDesc)
        {
            return unit.mgr.luaAITemplates.Invoke(unit.netID, nodeDesc.id);
        }
#endregion

        //-----------------------------------------
#region 行为(优先放前面方便查看)

        //ai释放最合适的技能
        public static bool CastBestSkill(CSBattleUnit unit, CSCAIBehaviorTreeDesc nodeDesc)
        {
            // While the unit is casting, cooling down or being displaced, the node reports success
            // without casting again, so the tree does not fall through to other branches.
            if (unit.LuaData.HasSimpleState((int)eUnitState.state_skill) || unit.LuaData.HasSimpleState((int)eUnitState.state_skill_cd) || unit.GetMovement().IsPosMoving() || unit.GetMovement().mPosMovingTime > 0)
            {
                return true;
            }

            // The skill pool picks and casts. Its result becomes the node result.
            return unit.SkillInstPool.CastBestSkill();
        }

        public static bool MoveToTarget(CSBattleUnit unit, CSCAIBehaviorTreeDesc nodeDesc)
        {
            bool isInMovingState = unit.LuaData.HasSimpleState((int)eUnitState.state_move);
            // A move already in progress is left alone and the node succeeds. Only an idle unit
            // gets a fresh path from MoveWithPath.
            if (isInMovingState || unit.GetMovement().mPosMovingTime > 0)
            {
                return true;
            }
            unit.Movement.MoveWithPath();

            return true;
        }

        //施放技能 param1

        public static bool CastSkill(CSBattleUnit unit, CSCAIBehaviorTreeDesc nodeDesc)
        {
            //检查是否已施放技能       
            bool isInSkillState = unit.LuaData.HasSimpleState((int)eUnitState.state_skill);
            // Unlike CastBestSkill, being busy fails this node, so a sequence containing it stops
            // there. A skill cooldown alone does not block it here.
            if (isInSkillState || unit.GetMovement().IsPosMoving() || unit.GetMovement().mPosMovingTime > 0)
            {
                return false;
            }
            // param1 names the skill. The pool's success flag is returned as the result.
            bool success = unit.SkillInstPool.NoticeTriggerAISkill(nodeDesc.param1);
            return success;
        }

        //总是成功
        public static bool AlwaysTrue(CSBattleUnit unit, CSCAIBehaviorTreeDesc nodeDesc)
        {
            return true;
        }

        //总是失败
        public static bool AlwayFalse(CSBattleUnit unit, CSCAIBehaviorTreeDesc nodeDesc)
        {
            return false;
        }

        //施放技能 集火技能，无CD
        public static bool CastSkillNoCountCD(CSBattleUnit unit, CSCAIBehaviorTreeDesc nodeDesc)
        {
            bool isInSkillState = unit.LuaData.HasSimpleState((int)eUnitState.state_skill);
            bool isInSkillCD = unit.LuaData.HasSimpleState((int)eUnitState.state_skill_cd);
            bool isPublicCD = unit.LuaData.HasSimpleState((int)eUnitState.state_public_cd); // 公共CD为平A增加的限制
            // The public cooldown also blocks the cast, but every branch returns true, so the node
            // never fails whether or not the skill fires.
            if (isPublicCD || isInSkillState || isInSkillCD || unit.GetMovement().IsPosMoving() || unit.GetMovement().mPosMovingTime > 0)
            {
                return true;
            }
            unit.SkillInstPool.NoticeTriggerAISkill(nodeDesc.param1);
            return true;
        }
        //移动到最前方
        public static bool MoveToTeamFront(CSBattleUnit unit, CSCAIBehaviorTreeDesc nodeDesc)
        {
            if (nodeDesc == null)
            {
                return false;
            }
            bool isInMovingState = unit.LuaData.HasSimpleState((int)eUnitState.state_move);
            // As in MoveToTarget, an active move is not restarted.
            if (isInMovingState || unit.GetMovement().mPosMovingTime > 0)
            {
                return true;
            }
            unit.GetMovement().MoveToFrontUnit();
            return true;
        }

        public static bool SetAITargetToLowestHPRotioUnit(CSBattleUnit unit, CSCAIBehaviorTreeDesc nodeDesc)
        {
            if (nodeDesc == null)
            {
                return false;
            }

            int unitCamp;
            int battleFilter;
            CSSkillTargetProc.TargetFilterToFilterInCellPartition(nodeDesc.param1, (int)unit.AttrContainer.GetVal((int)eAttrType.attr_52), out unitCamp, out battleFilter);
            CSPoint2D posSelf = unit.GetCurPos();
            // Candidates come from the filter in param1, within the radius in attr_38.
            int unitInRound = unit.mgr.cellpartition.GetUnitInCircle(posSelf.x, posSelf.y, unit.AttrContainer.GetVal((int)eAttrType.attr_38), ref s_tmpNeighborsInSkill, unitCamp, battleFilter);
            // Starting from 1.0 means only units below full health can win. The strict comparison
            // keeps the first of equal ratios.
            double lowestHPRatio = 1.0f;
            int lowestHPTargetID = 0;
            for (int i = 0; i < unitInRound; i++)
            {
                CSBattleUnit target = unit.mgr.GetUnitByID(s_tmpNeighborsInSkill[i]);
                if (target == null)
                    continue;
                // attr_1 over attr_4 as doubles. A zero attr_4 would give an infinity or NaN
                // ratio, and neither can win the strict comparison.
                double unitHPRatio = target.AttrContainer.GetVal((int)eAttrType.attr_1) / target.AttrContainer.GetVal((int)eAttrType.attr_4);
                if (s_tmpNeighborsInSkill[i]!= unit.netID && unitHPRatio< lowestHPRatio )
                {
                    lowestHPRatio = unitHPRatio;
                    lowestHPTargetID = s_tmpNeighborsInSkill[i];
                }
            }
            // An ID of 0 means nothing was found. param2 is passed to SetAITarget as the target
            // parameter.
            if (lowestHPTargetID > 0)
            {
                unit.SetAITarget(lowestHPTargetID, (int)nodeDesc.param2);
                return true;
            }
            else
            {
                return false;
            }

        }

        public static bool MoveStop(CSBattleUnit unit, CSCAIBehaviorTreeDesc nodeDesc)
        {
            // Always succeeds after stopping, so it can end a sequence without changing the
            // outcome.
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

        public static bool SetAITargetToEnemyFrontBuilding(CSBattleUnit unit, CSCAIBehaviorTreeDesc nodeDesc)
        {
            if (nodeDesc == null)
            {
                return false;
            }
            int unitCamp = (int)unit.AttrContainer.GetVal((int)eAttrType.attr_52);

            // The front building is taken from the manager's two-slot table, indexed by side
            // modulo 2. Example: side 1 reads slot 1 and side 2 reads slot 0.
            int enidx = unitCamp % 2;
            int targetID = unit.mgr.teamFrontBuildings[enidx];
            // The chosen ID is set without checking that it refers to a live unit.
            unit.SetAITarget(targetID, nodeDesc.param1);
            return true;

        }

        public static bool MoveToTeamFrontPatrol(CSBattleUnit unit, CSCAIBehaviorTreeDesc nodeDesc)
        {
            bool isInMovingState = unit.LuaData.HasSimpleState((int)eUnitState.state_move);
            // Same guard as the other move actions: an ongoing move is not reissued.
            if (isInMovingState || unit.GetMovement().mPosMovingTime > 0)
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


        public static bool CastHeroSkill(CSBattleUnit unit, CSCAIBehaviorTreeDesc nodeDesc)
        {
            if (nodeDesc == null)
            {
                return false;
            }
            if (unit != null)
            {
                // The cast is queued through the unit's event queue only when the unit is not
                // dead. The node returns false either way.
                if (!unit.LuaData.HasState((int)eUnitState.state_die))
                {
                    unit.EventQueue.LuaCastHeroSkillByAI();
                }
            }
            return false;
        }

        public static bool MoveToBase(CSBattleUnit unit, CSCAIBehaviorTreeDesc nodeDesc)
        {
            return unit.mgr.luaAITemplates.Invoke(unit.netID, nodeDesc.id);
        }

        //设置ai目标 param2:过滤条件 param3:目标参数
        public static bool SetAITargetToSpecialUnitInVision(CSBattleUnit unit, CSCAIBehaviorTreeDesc nodeDesc)
        {
            if (nodeDesc == null)
            {
                return false;
            }
            int unitCamp;
            int battleFilter;
            // Filter from param2, radius from attr_38, target parameter from param3.
            CSSkillTargetProc.TargetFilterToFilterInCellPartition(nodeDesc.param2, (int)unit.AttrContainer.GetVal((int)eAttrType.attr_52), out unitCamp, out battleFilter);
            CSPoint2D posSelf = unit.GetCurPos();
            int unitInRound = unit.mgr.cellpartition.GetUnitInCircle(posSelf.x, posSelf.y, unit.AttrContainer.GetVal((int)eAttrType.attr_38), ref s_tmpNeighborsInSkill, unitCamp, battleFilter);
            // count starts at the number of hits and loses one for each skipped entry. Because the
            // loop breaks after the first acceptable unit, the result is true exactly when a
            // target was set.
            int count = unitInRound;
            for (int i = 0; i < unitInRound; i++)
            {
                CSBattleUnit target = unit.mgr.GetUnitByID(s_tmpNeighborsInSkill[i]);
                // Missing units, units in the no-select state and the unit itself are skipped.
                if (target == null || target.LuaData.HasSimpleState((int)eUnitState.state_no_select) || unit.GetNetID() == s_tmpNeighborsInSkill[i])
                {
                    count--;
                    continue;
                }
                else if (target != null)
                {
                    unit.SetAITarget(s_tmpNeighborsInSkill[i], nodeDesc.param3);
                    break;
                }
            }


            return (count > 0);
        }

        public static bool MoveForword(CSBattleUnit unit, CSCAIBehaviorTreeDesc nodeDesc)
        {
            if (nodeDesc == null)
            {
                return false;
            }
            bool isInMovingState = unit.LuaData.HasSimpleState((int)eUnitState.state_move);
            // Unlike MoveToTarget, only the move state is checked here, not mPosMovingTime.
            if (isInMovingState)
            {
                return true;
            }
            if (unit != null)
            { 
                if (!unit.LuaData.HasState((int)eUnitState.state_die))
                {
                    int unitCamp = (int)unit.AttrContainer.GetVal((int)eAttrType.attr_52);    //出生方
                    // Any non-zero param1 swaps the side: side % 2 + 1 maps 1 to 2 and 2 to 1.
                    if (nodeDesc.param1 != 0)
                    {
                        unitCamp = (unitCamp % 2 + 1);
                    }
                    
                    int x = nodeDesc.param2;
                    int y = nodeDesc.param3;

                    // The side is 1-based, so it must fall in 1..Length before indexing
                    // s_enemyBasePos at side - 1.
                    if ((unitCamp > 0) && (unitCamp <= CSDataUtil.s_enemyBasePos.Length))
                    {
                        unit.Movement.MoveToPosCanStop(CSDataUtil.s_enemyBasePos[(unitCamp-1)]);
                    }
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
            // Always returns true for a non-null descriptor without changing the unit.
            if (unit != null)
            {
                if (!unit.LuaData.HasState((int)eUnitState.state_die))
                {
                }
            }
            return true;
        }

        public static bool MoveInRound(CSBattleUnit unit, CSCAIBehaviorTreeDesc nodeDesc)
        {
            if (nodeDesc == null)
            {
                return false;
            }
            if (unit != null)
            {
                CSPoint2D centrary = unit.GetCurPos();
                // param1 picks the centre: 1 is the birth point, 2 is the fixed point (param3,
                // param4), and anything else is the current position. param2 is the radius passed
                // to MoveInRound.
                if(nodeDesc.param1==1)
                {
                    centrary = new CSPoint2D(unit.bornX, unit.bornY);
                }
                else if(nodeDesc.param1 == 2)
                {
                    centrary = new CSPoint2D(nodeDesc.param3, nodeDesc.param4);
                }
                else
                {
                    centrary = unit.GetCurPos();
                }
                unit.GetMovement().MoveInRound(centrary,nodeDesc.param2);
            }
            return true;
        }

        //释放技能并保存位置 p.param1:技能id
        public static bool CastSkillAndSavePos(CSBattleUnit unit, CSCAIBehaviorTreeDesc nodeDesc)
        {
            bool isInSkillState = unit.LuaData.HasSimpleState((int)eUnitState.state_skill);
            bool isInSkillCD = unit.LuaData.HasSimpleState((int)eUnitState.state_skill_cd);
            // Busy or cooling down fails the node before the descriptor is even checked.
            if (isInSkillState || isInSkillCD || unit.GetMovement().IsPosMoving() || unit.GetMovement().mPosMovingTime > 0)
            {
                return false;
            }
            if (nodeDesc == null)
            {
                return false;
            }
            bool success = unit.SkillInstPool.NoticeTriggerAISkill(nodeDesc.param1);
            if (success)
            {
                // The position is stored only on a successful cast, packed into attr_64 for
                // OutLastSkillRange. Example: (12.34, 5.67) is stored as 123 + 56*0.00001 =
                // 123.00056.
                CSPoint2D pos = unit.GetCurPos();
                double attr64 = 0;
                attr64 = System.Math.Floor(pos.x * 10);
                attr64 = attr64 + System.Math.Floor(pos.y * 10) * 0.00001;
                unit.AttrContainer.SetVal((int)eAttrType.attr_64, attr64);
            }
            return success;
        }
        public static bool CastUnitSkill(CSBattleUnit unit, CSCAIBehaviorTreeDesc nodeDesc)
        {
            return unit.mgr.luaAITemplates.Invoke(unit.netID, nodeDesc.id);
        }
        public static bool CastCommanderSkillForHaouNoTamago(CSBattleUnit unit, CSCAIBehaviorTreeDesc nodeDesc)
        {
            return unit.mgr.luaAITemplates.Invoke(unit.netID, nodeDesc.id);
        }

        //移动到当前目标的位置
        public static bool MoveToTargetPos(CSBattleUnit unit, CSCAIBehaviorTreeDesc nodeDesc)
        {
            if (nodeDesc == null)
            {
                return false;
            }
            if (unit != null)
            {
                if (!unit.LuaData.HasState((int)eUnitState.state_die))
                {
                    // The move state is cleared before the new order, so a move already in
                    // progress does not block the redirection.
                    unit.StateCtrl.RemoveSimpleState((int)eUnitState.state_move);
                    CSBattleUnit target = unit.GetCurTarget();
                    if (target == null)
                    {
                        return true;
                    }
                    CSPoint2D posTarget = target.GetCurPos();
                    // A target with either coordinate equal to 0 is not moved to, but the node
                    // still succeeds.
                    if (posTarget.x != 0 && posTarget.y != 0)
                    {
                        unit.GetMovement().MoveToPos(posTarget);
                    }
                }
            }
            return true;
        }

        //清除移动目标点
        public static bool ClearTargetPos(CSBattleUnit unit, CSCAIBehaviorTreeDesc nodeDesc)
        {
            if (nodeDesc == null)
            {
                return false;
            }
            // After clearing, HasSetTargetMovePos is expected to read the position as (0,0), that
            // is, unset.
            unit.GetMovement().ClearTargetMovePos();
            return true;
        }
        //移动围绕召唤师 param1:半径
        public static bool MoveCircleByOwner(CSBattleUnit unit, CSCAIBehaviorTreeDesc nodeDesc)
        {
            if (nodeDesc == null)
            {
                return false;
            }
            bool isSummon = false;
            // Only a summoned unit with a live owner circles it, using radius param1. The node
            // returns false in every case.
            CSBattleUnit summonUnit = unit.GetSummonOwner(out isSummon);
            if (isSummon && summonUnit != null)
            {
                unit.GetMovement().MoveByCircle(summonUnit.GetCurPos(), nodeDesc.param1);
            }  
            return false;
        }
        public static bool MoveBackward(CSBattleUnit unit, CSCAIBehaviorTreeDesc nodeDesc)
        {
            if (nodeDesc == null)
            {
                return false;
            }
            bool isInMovingState = unit.LuaData.HasSimpleState((int)eUnitState.state_move);
            if (isInMovingState)
            {
                return true;
            }
            bool isInSkillState = unit.LuaData.HasSimpleState((int)eUnitState.state_skill);
            // Casting or being displaced fails this node, whereas an active move state made it
            // succeed just above.
            if (isInSkillState || unit.GetMovement().IsPosMoving() || unit.GetMovement().mPosMovingTime > 0)
            {
                return false;
            }
            if (unit != null)
            {
                if (!unit.LuaData.HasState((int)eUnitState.state_die))
                {
                    int unitCamp = (int)unit.AttrContainer.GetVal((int)eAttrType.attr_52);    //出生方
                    // Here param1 equal to 0 swaps the side, the reverse of MoveForword.
                    if (nodeDesc.param1 == 0)
                    {
                        unitCamp = (unitCamp % 2 + 1);
                    }
                    int ctime = nodeDesc.param2;
                    CSCTestConf testConf = CSCGameDB.GetInstance().GetTestConf();
                    // The birth points come from the test configuration, indexed by the 1-based
                    // side minus 1. param2 is passed as the move time.
                    if ((unitCamp > 0) && (unitCamp <= testConf.unitBornPoses.Length))
                    {
                        CSPoint2D pos = testConf.unitBornPoses[(unitCamp - 1)];
                        unit.GetMovement().MoveToPosOnTime(pos, ctime);

                    }

                }
            }
            return true;
        }
        //设置ai目标 param1:过滤条件 param2:目标参数 param3:排序属性 param4:检查的buff
        public static bool SetAITargetToSpecialUnitInVisionAttrTop(CSBattleUnit unit, CSCAIBehaviorTreeDesc nodeDesc)
        {
            if (nodeDesc == null)
            {
                return false;
            }
           
            int unitCamp;
            int battleFilter;
            // Filter from param1, radius from attr_38. param2 is the target parameter, param3 the
            // attribute id to rank by, and param4 the buff id to check.
            CSSkillTargetProc.TargetFilterToFilterInCellPartition(nodeDesc.param1, (int)unit.AttrContainer.GetVal((int)eAttrType.attr_52), out unitCamp, out battleFilter);
            CSPoint2D posSelf = unit.GetCurPos();
            int unitInRound = unit.mgr.cellpartition.GetUnitInCircle(posSelf.x, posSelf.y, unit.AttrContainer.GetVal((int)eAttrType.attr_38), ref s_tmpNeighborsInSkill, unitCamp, battleFilter);
            // Keeps only found units that are not self and not in the no-select state.
            List <CSBattleUnit> targetList = new List<CSBattleUnit>();
            for (int i = 0; i < unitInRound; i++)
            {
                CSBattleUnit target = unit.mgr.GetUnitByID(s_tmpNeighborsInSkill[i]);
                if (target != null)
                { 
                    if(unit.GetNetID() != s_tmpNeighborsInSkill[i] && !target.LuaData.HasSimpleState((int)eUnitState.state_no_select))
                    {
                        targetList.Add(target);
                    }
                }
            }
            if (targetList.Count <= 0)
            {
                return false;
            }         

            // Sorted ascending by the attribute in param3, so the scan below runs from the highest
            // value to the lowest.
            targetList.Sort((x, y) => x.AttrContainer.GetVal(nodeDesc.param3).CompareTo(y.AttrContainer.GetVal(nodeDesc.param3)));
            CSBattleUnit LastTarget = targetList[targetList.Count-1];
            int MinLayerCount = 0;

            // The first unit without the buff wins at once. While every unit has it, the one with
            // the fewest layers is kept, and ties stay with the higher attribute. Example: C(30)
            // has 3 layers, B(20) has 1, A(10) has none; C is held, then replaced by B, then A
            // wins.
            for (int i = targetList.Count-1; i >=0; i--)
            {
                if (targetList[i].BuffCtrl.HasBuff(nodeDesc.param4) == false)
                {
                    LastTarget = targetList[i];
                    break;
                }

                if (targetList[i].BuffCtrl.GetBuffLayer(nodeDesc.param4) < MinLayerCount || MinLayerCount == 0)
                {
                    LastTarget = targetList[i];
                    MinLayerCount = targetList[i].BuffCtrl.GetBuffLayer(nodeDesc.param4);
                }
            }
            unit.SetAITarget(LastTarget.GetNetID(), nodeDesc.param2);
            return true;
        }

       
        //param1:类型1、p1:武器黑点为0的种族向X轴+,Y轴-方向移动      
        public static bool MoveForwordBornPos(CSBattleUnit unit, CSCAIBehaviorTreeDesc nodeDesc)
        {
            if (nodeDesc == null)
            {
                return false;
            }
            bool isInMovingState = unit.LuaData.HasSimpleState((int)eUnitState.state_move);
            if (isInMovingState)
            {
                return true;
            }
            if (unit != null)
            {
                if (!unit.LuaData.HasState((int)eUnitState.state_die))
                {
                    int unitCamp = (int)unit.AttrContainer.GetVal((int)eAttrType.attr_52);    //出生方
                    // With param1==0, side modulo 2 is used directly as a 0-based index into
                    // unitBornPoses. Otherwise the 1-based side is indexed camp-1, as in MoveBackward.
                    if (nodeDesc.param1 == 0) unitCamp %= 2;
                    else unitCamp -= 1;
                    double x = nodeDesc.param2; //向右移动
                    double y = nodeDesc.param3; //向左移动
                    CSCTestConf testConf = CSCGameDB.GetInstance().GetTestConf();
                    // The index is already 0-based here, so it must fall in 0..Length-1.
                    if ((unitCamp >= 0) && (unitCamp < testConf.unitBornPoses.Length))
                    {
                        // param2 and param3 are offsets added to the birth point. Example: birth
                        // point (10, 40) with param2 5 and param3 -3 gives the destination (15,
                        // 37).
                        CSPoint2D targetPos = new CSPoint2D(testConf.unitBornPoses[unitCamp].x + x, testConf.unitBornPoses[unitCamp].y + y);
                        unit.GetMovement().MoveToPosCanStop(targetPos);
                    }
                }
            }
            return true;
        }
        public static bool CastCommanderSkillStage2(CSBattleUnit unit, CSCAIBehaviorTreeDesc nodeDesc)
        {
            return unit.mgr.luaAITemplates.Invoke(unit.netID, nodeDesc.id);
        }
        public static bool IsUnitAttrOverOrLess(CSBattleUnit unit, CSCAIBehaviorTreeDesc nodeDesc)
        {
            if (nodeDesc == null)
            {
                return false;
            }
            // param1 names the attribute. param2 equal to 0 tests "above param3" and any other
            // value "below". Both are strict.
            double AttrValue = unit.AttrContainer.GetVal(nodeDesc.param1);
            if (nodeDesc.param2 == 0)
                return AttrValue > nodeDesc.param3;
            else
                return AttrValue < nodeDesc.param3;
        }
        public static bool NoSuchUnitInBattle(CSBattleUnit unit, CSCAIBehaviorTreeDesc nodeDesc)
        {
            if (nodeDesc == null)
            {
                return false;
            }
            // Succeeds when the manager reports no unit in battle with the resource ID in param1.
            return !unit.mgr.HasUnitsInBattleByResID(nodeDesc.param1);
        }
#endregion
        /// <summary>
        /// A fixed fallback without a tree. CastBestSkill and MoveToTarget never read their
        /// descriptor, so passing null is fine for them.
        /// </summary>
        public static bool NormAIfunc(CSBattleUnit unit)
        {
            // In range casts and out of range moves. The function always returns true, whichever
            // branch ran.
            if(unit.TargetLogic.IsTargetInRange())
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
        /// Registry of conditions by position: IsTagetInRange is 0 and NoSuchUnitInBattle is the
        /// last entry. Inserting or reordering entries shifts every later index.
        /// </summary>
        public static AITemplatesFunc[] conds = {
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
        /// Registry of actions by position. Slots 9 and 10 hold null, so CastBestSkill is 0,
        /// MoveStop 8, AddCommanderSkillScore 11 and CastCommanderSkillStage2 the last.
        /// </summary>
        public static AITemplatesFunc[] acts = {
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
        

    }
}

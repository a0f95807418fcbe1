/*
 * Target selection for skills and buffs. TargetFilterToFilterInCellPartition turns target_filter
 * bits into a team mask and a unit-type mask for the cell partition queries, and the
 * TargetFilterAgain family, TargetSelectable and SkillSelectable check single units.
 * FindTargetImpl picks a query shape by range type, collects ids into pooled arrays and turns them
 * into units, mostly through FilterTargetByCount. FindTargetBySkillWithStage and FindTargetByBuff
 * wrap that search with a second pass over target_filter2. Callers read each returned array only
 * up to the out count, not up to its Length.
 */
using System;
using UnityEngine;

namespace CSU1CS
{
    public class CSSkillTargetProc
    {
        private CSGameObjMgr mgr;
        /// <summary>
        /// Zero-length result that FindTargetImpl returns when a branch finds nothing.
        /// FindTargetByBuff detects it by checking Length == 0.
        /// </summary>
        static CSBattleUnit[] sEmptyRet = new CSBattleUnit[0];
        public CSSkillTargetProc()
        {
          
        }

        // 技能目标过滤
        // 通過技能的目标过滤转换为分格自己需要的过滤过滤模式
        public static void TargetFilterToFilterInCellPartition(Int32 targetFilter, Int32 casterTeam, out Int32 teamFilter, out Int32 unitFilter)
        {
            // Both masks start at 0 so the defaults further down can tell that targetFilter had no
            // bit from that group.
            teamFilter = 0;             //分格过滤团队
            unitFilter = 0;             //分格过滤unit类型

            //UnitType
            if ((targetFilter & (int)emUNIT_SKILL_TARGET_FILTER.UNIT) != 0)
            {
                // Each unit-type bit in targetFilter adds its matching emBattleUnitType bit, so
                // several types can be combined.
                unitFilter |= (int)CSDefine.emBattleUnitType.Unit;              //Unit：单位 = Hero + Player + 小兵 + 水晶
            }
            if ((targetFilter & (int)emUNIT_SKILL_TARGET_FILTER.SKILL) != 0)
            {
                unitFilter |= (int)CSDefine.emBattleUnitType.Skill;             //技能
            }
            if ((targetFilter & (int)emUNIT_SKILL_TARGET_FILTER.BUFF) != 0)
            {
                unitFilter |= (int)CSDefine.emBattleUnitType.Buff;              //buff
            }
            if ((targetFilter & (int)emUNIT_SKILL_TARGET_FILTER.GOLD_COIN) != 0)
            {
                unitFilter |= (int)CSDefine.emBattleUnitType.GoldCoin;          //金币
            }
            if ((targetFilter & (int)emUNIT_SKILL_TARGET_FILTER.STONE) != 0)
            {
                unitFilter |= (int)CSDefine.emBattleUnitType.Stone;             //视野石块
            }
            if ((targetFilter & (int)emUNIT_SKILL_TARGET_FILTER.IMAGE) != 0)
            {
                unitFilter |= (int)CSDefine.emBattleUnitType.Img;      //英雄镜像
            }

            if ((targetFilter & (int)emUNIT_SKILL_TARGET_FILTER.HERO) != 0)
            {
                unitFilter |= (int)CSDefine.emBattleUnitType.Hero;              //英雄
            }

            if ((targetFilter & (int)emUNIT_SKILL_TARGET_FILTER.PLAYER) != 0)
            {
                unitFilter |= (int)CSDefine.emBattleUnitType.Player;            //玩家
            }

            if ((targetFilter & (int)emUNIT_SKILL_TARGET_FILTER.SOLDIER) != 0)
            {
                unitFilter |= (int)CSDefine.emBattleUnitType.Soldier;           //小兵
            }

            if ((targetFilter & (int)emUNIT_SKILL_TARGET_FILTER.CRYSTAL) != 0)
            {
                unitFilter |= (int)CSDefine.emBattleUnitType.Crystal;           //水晶
            }

            //Team
            if ((targetFilter & (int)emUNIT_SKILL_TARGET_FILTER.CASTER_TEAM) != 0)
            {
                // Team bits are combined with addition, so the order matters: CASTER_TEAM comes
                // first, then ENEMY, ALLY and BOTH may add to or replace the result.
                teamFilter += casterTeam;                                                       //施法者队伍
            }

            if ((targetFilter & (int)emUNIT_SKILL_TARGET_FILTER.ENEMY) != 0)
            {
                // For a spectator caster, ENEMY selects both teams and overwrites any bit added
                // before.
                if (casterTeam == (int)CSDefine.emTeam.Spect)
                {
                    teamFilter = (int)CSDefine.emTeam.TeamA | (int)CSDefine.emTeam.TeamB;             //敌方= 双方
                }
                else
                {
                    // For casterTeam 1 this adds 1 % 2 + 1 = 2 plus PkMonster; for casterTeam 2 it
                    // adds 0 + 1 = 1 plus PkMonster.
                    teamFilter += casterTeam % 2 + 1 + (int)CSDefine.emTeam.PkMonster;                //敌方队伍
                }
            }

            if ((targetFilter & (int)emUNIT_SKILL_TARGET_FILTER.ALLY) != 0)
            {
                if (casterTeam == (int)CSDefine.emTeam.Spect)
                {
                    teamFilter = (int)CSDefine.emTeam.TeamA | (int)CSDefine.emTeam.TeamB; //自己和队友= 双方
                }
                else
                {
                    // For a non-spectator caster the ally bit adds the caster's own team, unless
                    // it is already set.
                    if ((teamFilter & casterTeam) == 0)
                    {
                        // teamFilter is built with addition rather than OR, so adding casterTeam
                        // when its bit is already set would change other bits; the test above
                        // prevents that.
                        teamFilter += casterTeam;      //自己和队友队伍
                    }
                }
            }

            if ((targetFilter & (int)emUNIT_SKILL_TARGET_FILTER.BOTH) != 0)
            {
                // BOTH replaces everything set so far, including the caster-team and PkMonster
                // bits.
                teamFilter = (int)CSDefine.emTeam.TeamA | (int)CSDefine.emTeam.TeamB;             //双方队伍
            }

            //填补默认
            if (unitFilter == 0)
            {
                // A targetFilter with no unit-type bit falls back to heroes and players; for
                // example, a filter holding only ENEMY yields Hero | Player.
                unitFilter |= (int)CSDefine.emBattleUnitType.Hero | (int)CSDefine.emBattleUnitType.Player;                                   // 默认是英雄和玩家
            }
            // With no team bit, the mask falls back to the same value the ENEMY branch would give.
            if (teamFilter == 0)
            {
                if (casterTeam == (int)CSDefine.emTeam.Spect)
                {
                    teamFilter = (int)CSDefine.emTeam.TeamA | (int)CSDefine.emTeam.TeamB;             //= 双方
                }
                else    //默认是敌方
                {
                    teamFilter += (casterTeam % 2 + 1) + (int)CSDefine.emTeam.PkMonster;
                }
            }

            // An odd targetFilter (lowest bit set) also admits the caster's own team, again added
            // only when it is missing. For a negative value, % 2 gives -1, which still matches.
            if ((targetFilter % 2) != 0 && ((teamFilter & casterTeam) == 0))
            {
                teamFilter += casterTeam;                                                       //可以选取自己
            }
        }


        // 检查对目标的目标过滤
        public static bool TargetFilterAgainWithParamAttacker(CSBattleUnit attacker, CSBattleUnit target, Int32 targetFilter)
        {
            // Identity is compared by netID. FOR_NOT_SAME_RESID rejects any target that shares the
            // attacker's resID, the attacker itself included. The target-only filter runs only
            // after both of these attacker-relative checks.
            if (((targetFilter & (int)emUNIT_SKILL_TARGET_FILTER2.FOR_NOT_ATTACKER) != 0) && (attacker.netID == target.netID))                //非施法者
            {
                return false;
            }
            if (((targetFilter & (int)emUNIT_SKILL_TARGET_FILTER2.FOR_NOT_SAME_RESID) != 0) && (attacker.resID == target.resID))           //非施法者id
            {
                return false;
            }

            return TargetFilterAgain(target, targetFilter);
        }
        // 检查对目标的目标过滤
        public static bool TargetFilterAgain(CSBattleUnit target, Int32 targetFilter)
        {
            // A target whose resID has no unit descriptor fails here for every targetFilter, even
            // 0.
            Int32 resId = target.resID;
            CSCUnitSDesc uSDesc = CSCGameDB.GetInstance().GetUnitSDesc(resId);
            if (uSDesc == null)
            {
                return false;
            }

            if (((targetFilter & (int)emUNIT_SKILL_TARGET_FILTER2.FOR_NOT_SOLDIER) != 0) && (uSDesc.armor_type & (int)CSDefine.emCAND_ARMOR_TYPE.CAND_SOLDIER) != 0)//非小兵
            {
                return false;
            }
            if (((targetFilter & (int)emUNIT_SKILL_TARGET_FILTER2.FOR_NOT_CRYSTAL) != 0) && (uSDesc.armor_type & (int)CSDefine.emCAND_ARMOR_TYPE.CAND_CRYSTAL) != 0) //非水晶
            {
                return false;
            }
            if (((targetFilter & (int)emUNIT_SKILL_TARGET_FILTER2.FOR_NOT_INVINBAL) != 0) && (target.LuaData.HasSimpleState((int)eUnitState.Invincible)))           //非无敌unit
            {
                return false;
            }
            // Setting both FOR_DEAD and FOR_NOT_DEAD rejects every target, since one of the two
            // tests fails whatever JOBJ_IS_DEAD holds.
            if (((targetFilter & (int)emUNIT_SKILL_TARGET_FILTER2.FOR_DEAD) != 0) && (target.GetBool(_JObjAttrType.JOBJ_IS_DEAD) == false))                         //死亡的unit
            {
                return false;
            }
            if (((targetFilter & (int)emUNIT_SKILL_TARGET_FILTER2.FOR_NOT_DEAD) != 0) && (target.GetBool(_JObjAttrType.JOBJ_IS_DEAD) == true))                      //非死亡的unit
            {
                return false;
            }
            if (((targetFilter & (int)emUNIT_SKILL_TARGET_FILTER2.FOR_STOP_MOVE) != 0) && (target.GetBool(_JObjAttrType.JOBJ_IS_STOP_MOVE) == false))         //停止移动的unit
            {
                return false;
            }
            if ((targetFilter & (int)emUNIT_SKILL_TARGET_FILTER2.FOR_IS_FIGHT_UNIT) != 0 && (target.isFightUnit == false))
            {
                return false;
            }
            // Reached when no set flag rejected the target; unset flags impose nothing.
            return true;
        }
        // 检查对目标的护甲过滤
        public static bool TargetArmorProp(CSBattleUnit target, Int32 armorFilter)
        {
            Int32 resId = target.resID;
            CSCUnitSDesc uSDesc = CSCGameDB.GetInstance().GetUnitSDesc(resId);
            if (uSDesc == null)
            {
                return false;
            }
            // Passes when the descriptor's armor_type shares a bit with armorFilter. An
            // armorFilter of 0, or a missing descriptor, always fails.
            return (uSDesc.armor_type & armorFilter) > 0;
        }

        // 技能目标检查
        //filterAnd为0使用或逻辑所有类型
        //filterAnd为1使用与逻辑所有类型
        public static bool TargetProp(CSBattleUnit target, Int32 targetFilterIn, CSBattleUnit attacker, Int32 filterAnd = 0)
        {
            if (target == null)
            {
                return false;
            }

            // 准备分格接口过滤参数
            int teamFilter, unitFilter;
            // The caster team comes from the attacker's ATT_NUM_CAMP attribute, and the target's
            // camp further down is read the same way.
            TargetFilterToFilterInCellPartition(targetFilterIn, (int)attacker.LuaData.GetUnitAttr((int)emUNIT_ATTRIBUTE.ATT_NUM_CAMP), out teamFilter, out unitFilter);
            bool isTypeSatisfied = false;
            // isTypeSatisfied is true when the type test fails. With filterAnd > 0 the target
            // needs every bit of unitFilter; otherwise one bit is enough. For unitFilter Hero |
            // Player, a target with only Hero passes the OR test and fails the AND test.
            if (filterAnd > 0)
            {
                isTypeSatisfied = !((target.unitFilter & unitFilter) == unitFilter);
            }
            else
            {
                isTypeSatisfied = ((target.unitFilter & unitFilter) == 0);
            }

            // A teamFilter of 0 skips the camp test; otherwise the target's camp must share a bit
            // with teamFilter.
            if ((target == null) || isTypeSatisfied || ((teamFilter != 0) && (((int)target.LuaData.GetUnitAttr((int)emUNIT_ATTRIBUTE.ATT_NUM_CAMP) & teamFilter) == 0)))
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// 目标可选择
        /// </summary>
        public static bool TargetSelectable(CSBattleUnit target, bool canSelectInvisible = false, bool canSelectUnselectable = false)
        {
            if (target == null)
            {
                return false;
            }

            var unitLuaData = target.LuaData;

            // Physical death rejects a target whatever the two flags say. FilterTargetByCount
            // passes true for both flags, so there only this test and the null test remove units.
            if (unitLuaData.HasSimpleState((int)eUnitState.PhyDead))            //物理死亡unit
            {
                return false;
            }

            if (!canSelectUnselectable && unitLuaData.HasSimpleState((int)eUnitState.CanNotBeSelect))         //不能被选中的unit
            {
                return false;
            }

            if (!canSelectInvisible && target.GetBool(_JObjAttrType.JOBJ_IS_INVISIBLE))     //不可视的unit
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// 技能释放可选择
        /// </summary>
        public static bool SkillSelectable(CSBattleUnit attacker, CSBattleUnit target)
        {
            // A null attacker or null target is not rejected; the method then returns true.
            if (attacker != null && target != null)
            {
                //如果施法者有阻止自动选择的效果，且目标已死亡禁止自动选择，则目标不可选
                if (attacker.LuaData.HasSimpleState(20) && target.GetBool(_JObjAttrType.JOBJ_IS_DEAD))
                {
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// 计算施法范围增加
        /// </summary>
        public static double CalcSkillRangeAdd(CSBattleUnit caster)
        {
            // Only a caster whose skillRangeType is SRT_UI gains its current attack range; every
            // other type adds 0.
            if (caster.skillRangeType == (int)emSkillRangeType.SRT_UI)
            {
                return caster.LuaData.GetUnitAttr((int)emUNIT_ATTRIBUTE.ATT_CUR_ATK_RANGE);
            }

            return 0;
        }

        //判断给定的unit是否符合目标过滤器
        public static bool IsUnitFitTargetFilter(CSBattleUnit targetUnit, Int32 casterTeamIdx, Int32 targetFilter)
        {
            // Passes if any one of three cases holds: bit 8 with crystal armor, bit 1024 with
            // soldier armor, or bit 131072 with a target on the PkMonster team. A target with no
            // unit descriptor fails before any of these cases is checked.
            Int32 resId = targetUnit.resID;
            Int32 targetTeam = targetUnit.GetTeamIdx();                                                        //目标队伍

            //检测护甲类型
            CSCUnitSDesc uSDesc = CSCGameDB.GetInstance().GetUnitSDesc(resId);
            if (uSDesc == null)
            {
                return false;
            }

            if (((targetFilter & 8) != 0) && (uSDesc.armor_type & (int)CSDefine.emCAND_ARMOR_TYPE.CAND_CRYSTAL) != 0)
            {
                return true;
            }
            if (((targetFilter & 1024) != 0) && (uSDesc.armor_type & (int)CSDefine.emCAND_ARMOR_TYPE.CAND_SOLDIER) != 0)
            {
                return true;
            }
            else if (((targetFilter & 131072) != 0) && targetTeam == (int)CSDefine.emTeam.PkMonster)
            {
                return true;
            }

            return false;
        }

        // 按照过滤器中的数量阉割数量
        private static CSBattleUnit[] FilterTargetByCount(Int32[] targets, Int32 targetCount, CSBattleObj caster, out Int32 retTargetCount, Int32 targetfindCount, bool isBuff)
        {
            // Resolves up to targetCount ids from a cell query into a pooled unit array. It drops
            // ids that no longer resolve to a unit or that fail TargetSelectable(target, true,
            // true).
            CSBattleUnit[] targetUnits = null;

            if (isBuff)
            {
                targetUnits = CSBattleUnitArrayPool.AllocUnitArrBuff();
            }
            else
            {
                targetUnits = CSBattleUnitArrayPool.AllocUnitArrSkill();
            }

            {
                var mgr = caster.mgr;
                int index = 0;
                // A targetCount of 0, or one above the found count, is replaced by the found
                // count. For example, targetCount 3 with 5 found examines ids 0 to 2; targetCount
                // 0 with 5 found examines all 5; targetCount 3 with 2 found examines 2.
                if (targetfindCount < targetCount || targetCount == 0)
                {
                    targetCount = targetfindCount;
                }
                for (int i = 0; i < targetCount; ++i)
                {
                    // The loop also stops at the end of the id array if the found count exceeds
                    // its length.
                    if (i >= targets.Length)
                    {
                        break;
                    }

                    // Trimming happens before the checks. So with targetCount 3, 5 found and the
                    // second id unresolvable, the result holds 2 units, and the ids at positions 3
                    // and 4 are never examined.
                    CSBattleUnit target = mgr.GetUnitByID(targets[i]);
                    if (target != null && TargetSelectable(target, true, true))
                    {
                        targetUnits[index++] = target;
                    }
                }
                // retTargetCount is the number of units kept, which can be below targetCount;
                // entries past it are not written here.
                retTargetCount = index;
            }

            return targetUnits;
        }
        // 查找目标基础逻辑
        private static CSBattleUnit[] FindTargetImpl(CSGameObjMgr mgr, CSBattleObj caster, CSBattleObj firstTarget, Int32 targetFilter, Int32 filterAnd, Int32 targetCount, Int32 rangeType,
            double rangeParam1, double rangeParam2, double rangeParam3, double rangeParam4, CSPoint2D pos, CSPoint2D dir, out Int32 retTargetCount, bool isBuff)
        {
            // refManualPos starts at pos; only the SELF and RANGE_EXCEPT branches move it before
            // querying.
            CSPoint2D refManualPos = pos;
            // Normalizing dir makes dir * d an offset of length d; for example, dir (3, 4) and d
            // 100 give the offset (60, 80).
            dir.Normalize();
            CSPoint2D casterPos = caster.GetCurPos();
            Int32 newTargetFilter = 0;
            Int32 newTargetFilter2 = 0;
            Int32[] findRetTargets = null;
            // Both pooled arrays are taken before the switch, whichever branch runs. The id array
            // receives the cell query results, and targetUnits serves the branches that fill units
            // directly.
            if (isBuff)
            {
                findRetTargets = CSBattleUnitArrayPool.AllocIntArrBuff();
            }
            else
            {
                findRetTargets = CSBattleUnitArrayPool.AllocIntArrSkill();
            }

            CSBattleUnit[] targetUnits = null;
            if (isBuff)
            {
                targetUnits = CSBattleUnitArrayPool.AllocUnitArrBuff();
            }
            else
            {
                targetUnits = CSBattleUnitArrayPool.AllocUnitArrSkill();
            }

            // Each branch either returns its own array with retTargetCount set, or breaks to the
            // empty result with retTargetCount still 0.
            retTargetCount = 0;
            int tmpCount = 0;
            int ret = 0;
            switch (rangeType)
            {
                case (int)emTargetMethodRange.SELF:
                    {
                        TargetFilterToFilterInCellPartition(targetFilter, (int)caster.LuaData.GetUnitAttr((int)emUNIT_ATTRIBUTE.ATT_NUM_CAMP), out newTargetFilter, out newTargetFilter2);

                        // The circle of radius rangeParam1 is centered rangeParam2 ahead of pos
                        // along dir; pos (0, 0), dir (1, 0) and rangeParam2 50 give the center
                        // (50, 0).
                        refManualPos = pos + dir * rangeParam2;
                        ret = mgr.cellpartition.GetUnitInCircle(refManualPos.x, refManualPos.y, rangeParam1, ref findRetTargets, newTargetFilter, newTargetFilter2, filterAnd, true);
                        return FilterTargetByCount(findRetTargets, targetCount, caster, out retTargetCount, ret, isBuff);
                    }
                case (int)emTargetMethodRange.RECT_RANGE:
                    {
                        TargetFilterToFilterInCellPartition(targetFilter, (int)caster.LuaData.GetUnitAttr((int)emUNIT_ATTRIBUTE.ATT_NUM_CAMP), out newTargetFilter, out newTargetFilter2);
                        // The rectangle sits at pos, uses rangeParam1 and rangeParam2 as its
                        // sizes, and is oriented along dir.
                        ret = mgr.cellpartition.GetUnitsInRect(refManualPos.x, refManualPos.y, rangeParam1, rangeParam2, dir.x, dir.y, ref findRetTargets, newTargetFilter, newTargetFilter2, filterAnd);

                        return FilterTargetByCount(findRetTargets, targetCount, caster, out retTargetCount, ret, isBuff);
                    }
                case (int)emTargetMethodRange.RECT_AROUND:
                    {
                        // Here the orientation runs from the caster toward pos instead of
                        // following dir, and this vector is not normalized.
                        CSPoint2D transferDir = pos - caster.GetCurPos();
                        TargetFilterToFilterInCellPartition(targetFilter, (int)caster.LuaData.GetUnitAttr((int)emUNIT_ATTRIBUTE.ATT_NUM_CAMP), out newTargetFilter, out newTargetFilter2);
                        ret = mgr.cellpartition.GetUnitsInRect(refManualPos.x, refManualPos.y, rangeParam1, rangeParam2, transferDir.x, transferDir.y, ref findRetTargets, newTargetFilter, newTargetFilter2, filterAnd);

                        return FilterTargetByCount(findRetTargets, targetCount, caster, out retTargetCount, ret, isBuff);
                    }
                case (int)emTargetMethodRange.BUFF:
                    {
                        // buff类型的
                        if ((targetFilter & ((int)emUNIT_SKILL_TARGET_FILTER.SELF)) != 0)
                        {
                            // With the SELF bit, the caster alone is the target. Otherwise the
                            // first target counts only if it is a unit object; if not, the branch
                            // breaks to the empty result.
                            targetUnits[0] = caster as CSBattleUnit;
                            retTargetCount = 1;
                            return targetUnits;
                        }
                        else
                        {
                            if (firstTarget.objType == (int)CSDefine.emBattleObjType.Unit)
                            {
                                targetUnits[0] = firstTarget as CSBattleUnit;
                                retTargetCount = 1;
                                return targetUnits;
                            }
                        }

                        break;
                    }

                case (int)emTargetMethodRange.RANGE_NO_BUFF:
                    {
                        TargetFilterToFilterInCellPartition(targetFilter, (int)caster.LuaData.GetUnitAttr((int)emUNIT_ATTRIBUTE.ATT_NUM_CAMP), out newTargetFilter, out newTargetFilter2);

                        // Same circle as in SELF, but the caster and any unit carrying buff
                        // (int)rangeParam4 are excluded, and TargetSelectable is not applied.
                        CSPoint2D rangeNoBuffSearchPos = pos + dir * rangeParam2;
                        tmpCount = mgr.cellpartition.GetUnitInCircle(rangeNoBuffSearchPos.x, rangeNoBuffSearchPos.y, rangeParam1, ref findRetTargets, newTargetFilter, newTargetFilter2, filterAnd, true);

                        for (int i = 0; i < tmpCount; ++i)
                        {
                            CSBattleUnit u = mgr.GetUnitByID(findRetTargets[i]);
                            // The buff check is made on each candidate u. The loop stops once
                            // targetCount is reached, and a targetCount of 0 keeps every hit.
                            if (((findRetTargets[i]) != caster.netID) && (u != null) && (u.BuffCtrl.HasBuff((int)rangeParam4) == false))
                            {
                                targetUnits[retTargetCount++] = u;
                                if (targetCount > 0 && retTargetCount >= targetCount)
                                {
                                    return targetUnits;
                                }
                            }
                        }

                        return targetUnits;
                    }

                case (int)emTargetMethodRange.CIRCLE_WITH_BUFF:
                    {
                        TargetFilterToFilterInCellPartition(targetFilter, (int)caster.LuaData.GetUnitAttr((int)emUNIT_ATTRIBUTE.ATT_NUM_CAMP), out newTargetFilter, out newTargetFilter2);
                        // Searches a fixed circle of radius 600 at the origin, ignoring pos, dir
                        // and the caster's position. It keeps units other than the caster that
                        // carry buff (int)rangeParam1.
                        tmpCount = mgr.cellpartition.GetUnitInCircle(0, 0, 600, ref findRetTargets, newTargetFilter, newTargetFilter2, filterAnd, true);
                        for (int i = 0; i < tmpCount; ++i)
                        {
                            CSBattleUnit u = mgr.GetUnitByID(findRetTargets[i]);
                            if (((findRetTargets[i]) != caster.netID) && (u != null) && (u.BuffCtrl.HasBuff((int)rangeParam1)))
                            {
                                targetUnits[retTargetCount++] = u;
                                if (targetCount > 0 && retTargetCount >= targetCount)
                                {
                                    return targetUnits;
                                }
                            }
                        }

                        return targetUnits;
                    }
                case (int)emTargetMethodRange.SECTOR:
                    {
                        TargetFilterToFilterInCellPartition(targetFilter, (int)caster.LuaData.GetUnitAttr((int)emUNIT_ATTRIBUTE.ATT_NUM_CAMP), out newTargetFilter, out newTargetFilter2);
                        // The radius is rangeParam1 plus the caster's NUM_ATTR_ADD_SKILL_RANGE;
                        // with 300 and 50 it is 350.
                        double radius = rangeParam1 + caster.AttrContainer.GetVal((int)emNUM_ATTR_ID.NUM_ATTR_ADD_SKILL_RANGE);
                        CSPoint2D offset = dir * radius;
                        // centerPos lies one radius ahead of the caster along dir and is passed to
                        // the sector query along with the caster position and rangeParam2.
                        CSPoint2D centerPos = casterPos + offset;
                        ret = mgr.cellpartition.GetUnitInSector(casterPos.x, casterPos.y, radius, centerPos.x, centerPos.y, rangeParam2, ref findRetTargets, newTargetFilter, newTargetFilter2, filterAnd);

                        return FilterTargetByCount(findRetTargets, targetCount, caster, out retTargetCount, ret, isBuff);
                    }
                case (int)emTargetMethodRange.RECT_OFFSET:
                    {
                        TargetFilterToFilterInCellPartition(targetFilter, (int)caster.LuaData.GetUnitAttr((int)emUNIT_ATTRIBUTE.ATT_NUM_CAMP), out newTargetFilter, out newTargetFilter2);
                        // The rectangle's center lies rangeParam2 / 2 + rangeParam3 ahead of the
                        // caster; rangeParam2 400 and rangeParam3 50 give 250. The range bonus
                        // enlarges the size passed in place of rangeParam2 but not this offset.
                        CSPoint2D rectOffsetSearchOffset = dir * (rangeParam2 / 2 + rangeParam3);
                        CSPoint2D rectOffsetSearchPos = casterPos + rectOffsetSearchOffset;
                        ret = mgr.cellpartition.GetUnitsInRect(rectOffsetSearchPos.x, rectOffsetSearchPos.y, rangeParam1, rangeParam2 + caster.AttrContainer.GetVal((int)emNUM_ATTR_ID.NUM_ATTR_ADD_SKILL_RANGE), dir.x, dir.y, ref findRetTargets, newTargetFilter, newTargetFilter2, filterAnd);

                        return FilterTargetByCount(findRetTargets, targetCount, caster, out retTargetCount, ret, isBuff);
                    }
                case (int)emTargetMethodRange.FAN_CLAMP:
                    {
                        // This range type yields no targets: it logs an error and returns with
                        // retTargetCount 0.
                        WELLANOLogBase.LogErr("targetmethod is deparected");
                        return targetUnits;
                    }
                case (int)emTargetMethodRange.RECT_FIELD:
                    {
                        TargetFilterToFilterInCellPartition(targetFilter, (int)caster.LuaData.GetUnitAttr((int)emUNIT_ATTRIBUTE.ATT_NUM_CAMP), out newTargetFilter, out newTargetFilter2);
                        // One rectangle size scales with the distance from the caster to pos; a
                        // distance of 200 with rangeParam1 0.5 gives 100.
                        double dis = CSPoint2D.Distance(pos, casterPos);
                        ret = mgr.cellpartition.GetUnitsInRect(refManualPos.x, refManualPos.y, dis * rangeParam1, rangeParam2, dir.x, dir.y, ref findRetTargets, newTargetFilter, newTargetFilter2, filterAnd);

                        return FilterTargetByCount(findRetTargets, targetCount, caster, out retTargetCount, ret, isBuff);
                    }
                case (int)emTargetMethodRange.RANGE_EXCEPT:
                    {
                        TargetFilterToFilterInCellPartition(targetFilter, (int)caster.LuaData.GetUnitAttr((int)emUNIT_ATTRIBUTE.ATT_NUM_CAMP), out newTargetFilter, out newTargetFilter2);

                        // Produces a ring: units inside radius rangeParam1 that are not inside
                        // rangeParam2. Both queries write into the same findRetTargets buffer, so
                        // the first is filtered before the second query runs.
                        refManualPos = pos + dir * rangeParam3;
                        // Both circles share a center rangeParam3 ahead of pos, and each list is
                        // trimmed to targetCount separately before the two are compared.
                        var retCount1 = mgr.cellpartition.GetUnitInCircle(refManualPos.x, refManualPos.y, rangeParam1, ref findRetTargets, newTargetFilter, newTargetFilter2, filterAnd, true);
                        int finalCount1 = 0;
                        CSBattleUnit[] r1 = FilterTargetByCount(findRetTargets, targetCount, caster, out finalCount1, retCount1, isBuff);
                        var retCount2 = mgr.cellpartition.GetUnitInCircle(refManualPos.x, refManualPos.y, rangeParam2, ref findRetTargets, newTargetFilter, newTargetFilter2, filterAnd, true);

                        int finalCount2 = 0;
                        CSBattleUnit[] r2 = FilterTargetByCount(findRetTargets, targetCount, caster, out finalCount2, retCount2, isBuff);

                        // Any unit in r1 whose netID also appears in r2 is set to null; for
                        // example, r1 A, B, C and r2 B leave A, null, C.
                        for (int i = 0; i < finalCount1; ++i)
                        {
                            for (int j = 0; j < finalCount2; ++j)
                            {

                                if (r1[i] != null)
                                {
                                    if (r1[i].netID == r2[j].netID)
                                    {
                                        r1[i] = null;
                                    }
                                }

                            }
                        }

                        // r2 is cleared so it can hold the output, and the surviving r1 units are
                        // then packed into its front; the example above returns A, C with
                        // retTargetCount 2.
                        for (int j = 0; j < finalCount2; ++j)
                        {
                            if (r2[j] != null)
                            {
                                r2[j] = null;
                            }
                        }

                        retTargetCount = 0;
                        for (int i = 0; i < finalCount1; ++i)
                        {
                            if (r1[i] != null)
                            {
                                r2[retTargetCount] = r1[i];
                                retTargetCount++;
                            }
                        }

                        return r2;
                    }

                // 默认返回得到的第一个目标
                default:
                    {
                        // Other range types take the first target when it is a unit object; a
                        // first target that is not a unit gives the empty result.
                        if (firstTarget.objType == (int)CSDefine.emBattleObjType.Unit)
                        {
                            targetUnits[0] = firstTarget as CSBattleUnit;
                            retTargetCount = 1;
                            return targetUnits;
                        }

                        break;
                    }
            }


            // Reached only from the BUFF and default branches, when the first target is not a
            // unit.
            return sEmptyRet;
        }

        /// <summary>
        /// 获取技能选择目标和选择目标过程中返回的坐标和方向
        /// </summary>
        public static CSBattleUnit GetBaseTargetAndPoint(Int32 targetFilter, Int32 filterAnd, Int32 targetFilter2, Int32 selectTargetMethod, CSBattleUnit attacker, Int32 param1, Int32 param2, Int32 param3, Int32 param4, int skillID, ref CSPoint2D outputPos, ref CSPoint2D outputDir)
        {
            // outputDir starts as the attacker's current facing, while outputPos is passed on as
            // it came in. The target function chosen by indexing CSTargetFuncs.Funcs with
            // selectTargetMethod may overwrite both through the refs.
            outputDir.x = (double)attacker.Movement.curDir.x;
            outputDir.y = (double)attacker.Movement.curDir.y;

            return CSTargetFuncs.Funcs[selectTargetMethod](ref outputPos, ref outputDir, targetFilter, filterAnd, targetFilter2, attacker, param1, param2, param3, param4, skillID);
        }

        // 单个技能寻敌逻辑
        public static CSBattleUnit[] FindTargetBySkillWithStage(out Int32 retTargetCount, CSCSkillStageDesc stageDesc, CSBattleUnit caster, CSBattleObj baseTarget, CSPoint2D basePos, CSPoint2D dir)
        {
            // Skill searches use the skill pools (isBuff false) and take every range and filter
            // setting from the stage descriptor.
            CSBattleUnit[] targets = FindTargetImpl(caster.mgr, caster, baseTarget, stageDesc.target_filter, stageDesc.target_filter_and, stageDesc.target_count, stageDesc.range_type,
                stageDesc.range_param1, stageDesc.range_param2, stageDesc.range_param3, stageDesc.range_param4, basePos, dir, out retTargetCount, false);

            if (targets == null)
            {
                return null;
            }

            //+ 无视阵营时用和施法者查询tf2
            if ((stageDesc.target_filter & (int)CSDefine.emTargetFilter.IGNORE_CAMP) == 0)
            {
                // Without the IGNORE_CAMP bit, each found unit must also pass target_filter2
                // relative to the caster. Survivors are packed into another pooled skill array,
                // and retTargetCount is lowered to match. With the bit set, the search result is
                // returned unchanged.
                CSBattleUnit[] targetUnits = CSBattleUnitArrayPool.AllocUnitArrSkill();
                int nIndex = 0;
                for (int i = 0; i < retTargetCount; i++)
                {
                    CSBattleUnit u = targets[i];
                    if (u != null && TargetFilterAgainWithParamAttacker(caster, u, stageDesc.target_filter2))
                    {
                        targetUnits[nIndex] = u;
                        ++nIndex;
                    }
                }

                retTargetCount = nIndex;

                return targetUnits;
            }

            return targets;
        }

        // buff 寻敌
        public static CSBattleUnit[] FindTargetByBuff(out Int32 retTargetCount, CSGameObjMgr mgr, CSCBuffSDesc buffSDesc, Int32 effectIdx, CSBattleObj buffOwner, CSBattleUnit targetBase, CSPoint2D basePos)
        {
            // effectIdx selects the effect. A null effect returns null with a count of 0, unlike a
            // search that finds nothing, which returns an empty array.
            CSCBuffEffectDesc buffEff = buffSDesc.effects[effectIdx];
            if (buffEff == null)
            {
                retTargetCount = 0;
                return null;
            }

            CSBattleUnit[] retArray = CSBattleUnitArrayPool.AllocUnitArrBuff();
            // retArray receives the final result and allTargets the candidates; the spatial branch
            // below replaces allTargets with the array from FindTargetImpl.
            CSBattleUnit[] allTargets = CSBattleUnitArrayPool.AllocUnitArrBuff();
            Int32 allTargetCount = 0;

            int buffSDescTF1 = buffSDesc.target_filter;
            // 加个判断，因为有的单体技会带影响多目标的buff，导致一定概率出现黑法师的技能直接命中boss的bug
            if (buffEff.target_filter > 0)
            {
                // When the effect's own target_filter is positive, it replaces the buff's for both
                // the search and the IGNORE_CAMP test below; target_filter2 still comes from the
                // buff.
                buffSDescTF1 = buffEff.target_filter;
            }
            // range_type 0 skips the spatial search: targetBase alone is the candidate unless its
            // objType is 1, in which case the count stays 0.
            if (buffSDesc.range_type == 0)
            {
                if (targetBase.objType != 1)
                {
                    allTargets[0] = targetBase;
                    allTargetCount = 1;
                }
            }
            else
            {
                CSBattleObj caster = buffOwner;
                CSBattleUnit baseTarget = targetBase;
                // curSkillDir holds the owner's ATT_NUM_CAMP value and is used only to pick a
                // horizontal direction when the positions give none.
                double curSkillDir = caster.LuaData.GetUnitAttr((int)emUNIT_ATTRIBUTE.ATT_NUM_CAMP);
                CSPoint2D casterPos = caster.GetCurPos();
                CSPoint2D transferDir = new CSPoint2D();

                // 施法者是目标时寻敌
                if (CSPoint2D.IsEqual(casterPos, basePos))
                {
                    // When the owner stands on basePos, the difference vector would be zero, so a
                    // camp value of 1 faces +x and any other value faces -x.
                    if (curSkillDir == 1)
                    {
                        transferDir = new CSPoint2D(1.0f, 0.0f);
                    }
                    else
                    {
                        transferDir = new CSPoint2D(-1.0f, 0.0f);
                    }
                }
                else
                {
                    // Otherwise the direction points from the owner to basePos, and FindTargetImpl
                    // normalizes it.
                    transferDir = basePos - casterPos;
                }
                allTargets = FindTargetImpl(mgr, buffOwner, targetBase,
                    buffSDescTF1, buffSDesc.target_filter_and, buffSDesc.target_count,
                    buffSDesc.range_type, buffSDesc.range_param1, buffSDesc.range_param2, buffSDesc.range_param3,
                    buffSDesc.range_param4, basePos, transferDir, out allTargetCount, true);
            }

            // A Length of zero marks the shared empty result from FindTargetImpl.
            if (allTargets.Length == 0)
            {
                retTargetCount = 0;
                return allTargets;
            }

            if ((buffSDescTF1 & (int)CSDefine.emTargetFilter.IGNORE_CAMP) == 0)
            {
                int nIndex = 0;
                for (int i = 0; i < allTargetCount; ++i)
                {
                    // The target-only TargetFilterAgain is used here, so FOR_NOT_ATTACKER and
                    // FOR_NOT_SAME_RESID have no effect on buff targets.
                    if (TargetFilterAgain(allTargets[i], buffSDesc.target_filter2))
                    {
                        retArray[nIndex] = allTargets[i];
                        ++nIndex;
                    }
                }

                retTargetCount = nIndex;

                return retArray;
            }
            else                            // 无视阵营时只保留与buff拥有者同一玩家的目标
            {
                int nIndex = 0;
                for (int i = 0; i < allTargetCount; ++i)
                {
                    // target_filter2 still applies here, on top of the same-playerIdx rule.
                    if (allTargets[i].playerIdx == buffOwner.playerIdx && TargetFilterAgain(allTargets[i], buffSDesc.target_filter2))
                    {
                        retArray[nIndex] = allTargets[i];
                        ++nIndex;
                    }
                }

                retTargetCount = nIndex;

                return retArray;
            }
        }

    }
}

/*
 * Finds skill and buff targets. Bitmask target filters are converted into team and unit masks for
 * the battle's cell partition. A shape chosen by range type (circle, rectangle, sector and others)
 * is queried through that partition, and the hits are then narrowed by selectability, unit
 * description or buff state. Results go into arrays taken from CSBattleUnitArrayPool, with
 * separate skill and buff pools. The number of valid entries comes back through an out count, so
 * entries past that count must not be read. FindTargetBySkillWithStage and FindTargetByBuff call
 * FindTargetImpl and then apply a second filter, target_filter2.
 */
using System;
using CSU3D;
using WELLANO;
using WELLANO.Math;
using WELLANO.Logging;

/*
 * Given a target and a target_filter,
 * determines if the target matches the requirements of the filter.
 */
namespace CSU1CS
{
    public class CSSkillTargetProc
    {
        private CSGameObjMgr mgr;
        /// <summary>
        /// Shared zero-length result for the cases that found no unit target. FindTargetByBuff
        /// tells it apart from pooled arrays by its zero Length.
        /// </summary>
        private static CSBattleUnit[] sEmptyRet = new CSBattleUnit[0];

        public CSSkillTargetProc()
        { }

        /// <summary>
        /// 将范围过滤器转换为格子分割器的
        /// </summary>
        /// <param name="targetFilter"></param>
        /// <param name="casterTeam"></param>
        /// <param name="teamFilter"></param>
        /// <param name="unitFilter"></param>
        public static void TargetFilterToFilterInCellPartition(int targetFilter, int casterTeam, out int teamFilter, out int unitFilter)
        {
            // Unit bits 4, 8, 16 and 32 are copied unchanged. Bit 1024 becomes 128, and bits 4096
            // through 65536 each shift down four places (4096 becomes 256, 65536 becomes 4096).
            teamFilter = 0;
            unitFilter = 0;
            if (0 != (targetFilter & 4))
            {
                unitFilter |= 4;
            }
            if (0 != (targetFilter & 8))
            {
                unitFilter |= 8;
            }
            if (0 != (targetFilter & 16))
            {
                unitFilter |= 16;
            }
            if (0 != (targetFilter & 32))
            {
                unitFilter |= 32;
            }
            if (0 != (targetFilter & 1024))
            {
                unitFilter |= 128;
            }
            if (0 != (targetFilter & 4096))
            {
                unitFilter |= 256;
            }
            if (0 != (targetFilter & 8192))
            {
                unitFilter |= 512;
            }
            if (0 != (targetFilter & 16384))
            {
                unitFilter |= 1024;
            }
            if (0 != (targetFilter & 32768))
            {
                unitFilter |= 2048;
            }
            if (0 != (targetFilter & 65536))
            {
                unitFilter |= 4096;
            }

            // The team mask is built by adding team values, so each step checks or assumes the
            // value is not already present. Bit 2 adds the caster's own team.
            if (0 != (targetFilter & 2))
            {
                teamFilter += casterTeam;
            }
            // Bit 128 adds the opposing team value casterTeam % 2 + 1 + 4. For example, casterTeam
            // 1 gives 1+1+4 = 6 and casterTeam 2 gives 0+1+4 = 5. A caster team of 4 instead sets
            // the mask to 3.
            if (0 != (targetFilter & 128))
            {
                if (casterTeam == 4)
                {
                    teamFilter = 3;
                }
                else
                {
                    teamFilter += (casterTeam % 2 + 1) + 4;
                }
            }
            // Bit 2048 adds the caster's team only if its bits are not already in the mask, so
            // combining it with bit 2 does not add the team twice.
            if (0 != (targetFilter & 2048))
            {
                if (casterTeam == 4)
                {
                    teamFilter = 3;
                }
                else if (0 == (teamFilter & casterTeam))
                {
                    teamFilter += casterTeam;
                }
            }
            // Bit 256 replaces whatever team mask was built so far with 3.
            if (0 != (targetFilter & 256))
            {
                teamFilter = 3;
            }

            // If no unit bit was given, units with bit 4 or 8 match, so the mask is 12.
            if (unitFilter == 0)
            {
                unitFilter |= (4 | 8);
            }
            // If no team bit was given, the mask defaults to the same opposing value as bit 128.
            // For example, targetFilter 0 with casterTeam 1 gives teamFilter 6 and unitFilter 12.
            if (teamFilter == 0)
            {
                if (casterTeam == 4)
                {
                    teamFilter = 3;
                }
                else
                {
                    teamFilter += (casterTeam % 2 + 1) + 4;
                }
            }
            // Bit 1 is applied last, after the default. For example, targetFilter 1 with
            // casterTeam 1 first defaults to 6, and 6 & 1 is 0, so the mask becomes 7.
            if (0 != (targetFilter & 1) && 0 == (teamFilter & casterTeam))
            {
                teamFilter += casterTeam;
            }
            return;
        }

        /// <summary>
        /// These bits belong to the second filter, whose meanings differ from the cell-partition
        /// filter. Bit 64 rejects the attacker itself by netID, and bit 128 rejects any unit
        /// sharing the attacker's resID. The remaining bits are checked by TargetFilterAgain.
        /// </summary>
        public static bool TargetFilterAgainWithParamAttacker(CSBattleUnit attacker, CSBattleUnit target, int targetFilter)
        {
            if ((0 != (targetFilter & 64)) && (attacker.netID == target.netID))
            {
                return false;
            }
            if ((0 != (targetFilter & 128)) && (attacker.resID == target.resID))
            {
                return false;
            }

            return TargetFilterAgain(target, targetFilter);
        }

        public static bool TargetFilterAgain(CSBattleUnit target, int targetFilter)
        {
            // Each set bit adds one rejection rule, so a filter of 0 accepts any unit that has a
            // unit description. A unit with no description is always rejected.
            int resID = target.resID;
            var uSrc = CSCGameDB.GetInstance().GetUnitSDesc(resID);
            if (uSrc == null)
            {
                return false;
            }

            // Bits 1 and 2 reject targets whose armor_type has 256 or 128 set, respectively.
            if ((0 != (targetFilter & 1)) && (0 != (uSrc.armor_type & 256)))
            {
                return false;
            }
            if ((0 != (targetFilter & 2)) && (0 != (uSrc.armor_type & 128)))
            {
                return false;
            }
            if ((0 != (targetFilter & 4)) && (target.LuaData.HasSimpleState(1)))
            {
                return false;
            }
            // Bits 8 and 16 are opposites on bool 25: bit 8 requires it and bit 16 forbids it, so
            // setting both rejects every target.
            if ((0 != (targetFilter & 8)) && !(target.GetBool(25)))
            {
                return false;
            }
            if ((0 != (targetFilter & 16)) && (target.GetBool(25)))
            {
                return false;
            }
            if ((0 != (targetFilter & 32)) && !(target.GetBool(32)))
            {
                return false;
            }

            // Bit 256 keeps only fight units.
            if ((0 != (targetFilter & 256)) && !target.isFightUnit)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Returns true when the unit description's armor_type shares any bit with armorFilter; a
        /// missing description gives false.
        /// </summary>
        public static bool TargetArmorProp(CSBattleUnit target,int armorFilter)
        {
            int resID = target.resID;
            var uSrc = CSCGameDB.GetInstance().GetUnitSDesc(resID);
            if (uSrc == null)
            {
                return false;
            }

            return 0 < ( uSrc.armor_type & armorFilter);
        }

        /// <summary>
        /// With filterAnd above 0, the target must carry every bit of the unit mask; otherwise one
        /// bit is enough. For example, with mask 12 and a target unitFilter of 4, the any-bit mode
        /// passes and the all-bits mode fails. The team value is read from LuaData rather than
        /// AttrContainer.
        /// </summary>
        public static bool TargetProp(CSBattleUnit target, int targetFilterIn, CSBattleUnit attacker, int filterAnd = 0)
        {
            int filterTeam, filterUnit;
            TargetFilterToFilterInCellPartition(targetFilterIn, (int)attacker.LuaData.GetUnitAttr(52), out filterTeam, out filterUnit);

            if (target == null)
            {
                return false;
            }

            //Check unit filter
            bool checkUnit = false;
            if (filterAnd > 0)
            {
                checkUnit = ((target.unitFilter & filterUnit) != filterUnit);
            }
            else
            {
                checkUnit = ((target.unitFilter & filterUnit) == 0);
            }
            if (target == null || checkUnit ||
                (filterTeam != 0 && ((int)target.LuaData.GetUnitAttr(52) & filterTeam) == 0))
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Simple state 4 always rejects. State 21 and bool 9 reject unless the matching flag is
        /// set. FilterTargetByCount sets both flags, so only state 4 matters there.
        /// </summary>
        public static bool TargetSelectable(CSBattleUnit target, bool canSelectInvisible = false, bool canSelectUnselectable = false)
        {
            if (target == null)
            {
                return false;
            }

            CSBUCLuaSharedData LuaData = target.LuaData;

            if (LuaData.HasSimpleState(4))
            {
                return false;
            }
            if (!canSelectUnselectable && LuaData.HasSimpleState(21))
            {
                return false;
            }

            if (!canSelectInvisible && target.GetBool(9))
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// 目标能不能被选择
        /// </summary>
        /// <param name="attacker"></param>
        /// <param name="target"></param>
        /// <returns></returns>
        public static bool SkillSelectable(CSBattleUnit attacker, CSBattleUnit target)
        {
            // Rejects only when the attacker has simple state 20 and the target has bool 25. A
            // null on either side passes.
            if (null != attacker && null != target)
            {
                if (attacker.LuaData.HasSimpleState(20) && target.GetBool(25))
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Returns the extra range from attribute 39 only for skillRangeType 2, and 0 for any other
        /// type.
        /// </summary>
        public static double CalcSkillRangeAdd(CSBattleUnit caster)
        {
            if (caster.skillRangeType == 2)
            {
                return caster.LuaData.GetUnitAttr(39);
            }
            return 0;
        }

        /// <summary>
        /// 检查unit是不是符合targetFilter定义的类型
        /// </summary>
        public static bool IsUnitFitTargetFilter(CSBattleUnit targetUnit, int casterTeamIdx, int targetFilter)
        {
            // Returns true on the first rule that matches: bit 8 with armor 128, bit 1024 with
            // armor 256, or bit 131072 with a target whose team index is 4. A missing description
            // returns false.
            int resID = targetUnit.resID;
            int targetTeamIdx = (int)targetUnit.GetTeamIdx();
            //兵种
            var uSrc = CSCGameDB.GetInstance().GetUnitSDesc(resID);
            if (uSrc == null)
            {
                return false;
            }
            if ((0 != (targetFilter & 8)) && (0 != (uSrc.armor_type & 128)))
            {
                return true;
            }
            if ((0 != (targetFilter & 1024)) && (0 != (uSrc.armor_type & 256)))
            {
                return true;
            }
            else if ((0 != (targetFilter & 131072)) && (targetTeamIdx == 4))
            {
                return true;
            }
            return false;
        }


        /// <summary>
        /// 在战场中按照范围过滤器 目标过滤器 寻找以及检查目标
        /// </summary>
        private static CSBattleUnit[] FilterTargetByCount(int[] targets, int targetCount, CSBattleObj caster, out int retTargetCount, int targetfindCount, bool isBuff)
        {
            // Turns partition ids into units in a pooled array. Ids with no unit, and units
            // failing TargetSelectable (with invisible and unselectable allowed), are dropped.
            CSBattleUnit[] resTargetBuffer = null;
            if (isBuff)
            {
                resTargetBuffer = CSBattleUnitArrayPool.AllocUnitArrBuff();
            }
            else
            {
                resTargetBuffer = CSBattleUnitArrayPool.AllocUnitArrSkill();
            }

            CSGameObjMgr mgr = caster.mgr;
            int retTargetCountInner = 0;

            // A targetCount of 0, or one larger than the number found, is clamped to the found
            // count. For example, 3 requested with 5 found scans the first 3 ids, and 0 requested
            // scans all 5. Dropped ids still use a slot, so 3 requested with one dead id among
            // them yields 2.
            if (targetfindCount < targetCount || targetCount == 0)
            {
                targetCount = targetfindCount;
            }

            for (int i = 0; i < targetCount; i++)
            {
                // Stops if the count runs past the id buffer's length.
                if (i >= targets.Length)
                {
                    break;
                }

                CSBattleUnit target_obj = mgr.GetUnitByID(targets[i]);
                if (target_obj == null)
                {
                    continue;
                }

                if (!TargetSelectable(target_obj, true, true))
                {
                    continue;
                }

                resTargetBuffer[retTargetCountInner++] = target_obj;
            }

            retTargetCount = retTargetCountInner;

            return resTargetBuffer;
        }

        private static CSBattleUnit[] FindTargetImpl(CSGameObjMgr mgr, CSBattleObj caster, CSBattleObj firstTarget,
                     int targetFilter, int filterAnd, int targetCount, int rangeType, double rangeParam1, double rangeParam2, double rangeParam3, double rangeParam4,
                     CSPoint2D pos, CSPoint2D dir, out int retTargetCount, bool isBuff)
        {
            // Switches on rangeType to query the partition around pos or the caster. The shape
            // cases pass the raw ids to FilterTargetByCount. Cases 5 and 6 scan the ids themselves
            // with a buff test, and cases 0 and default pick a single unit.
            CSPoint2D aimPos = pos;
            // The offsets below, such as dir * rangeParam2, are in world units only because dir
            // has unit length after this call.
            dir.Normalize();
            CSPoint2D centerPoint = caster.GetCurPos();
            int getUnitCount = 0;
            int filterTeam, filterUnit;

            // The id buffer always comes from the skill pool; the unit array comes from the buff
            // or skill pool depending on isBuff.
            int[] resultId = CSBattleUnitArrayPool.AllocIntArrSkill();

            CSBattleUnit[] retTargets = null;
            if (isBuff)
            {
                retTargets = CSBattleUnitArrayPool.AllocUnitArrBuff();
            }
            else
            {
                retTargets = CSBattleUnitArrayPool.AllocUnitArrSkill();
            }
            

            retTargetCount = 0;

            int findCount = 0;
            switch (rangeType)
            {
                //CIRCLE
                case 1:
                    {
                        TargetFilterToFilterInCellPartition(targetFilter, (int)caster.LuaData.GetUnitAttr(52),
                                out filterTeam, out filterUnit);

                        // The circle centre is pos moved rangeParam2 along dir, with radius
                        // rangeParam1. For example, pos (0,0), dir (1,0), param2 2 and param1 3
                        // give radius 3 centred at (2,0).
                        aimPos = pos + (dir * rangeParam2);
                        findCount = mgr.cellpartition.GetUnitInCircle(aimPos.x, aimPos.y, rangeParam1, ref resultId, filterTeam, filterUnit, filterAnd);
                        return FilterTargetByCount(resultId, targetCount, caster, out retTargetCount, findCount, isBuff);
                    }
                //RECT
                case 2:
                    {
                        TargetFilterToFilterInCellPartition(targetFilter, (int)caster.LuaData.GetUnitAttr(52),
                                    out filterTeam, out filterUnit);

                        // The rectangle sits at pos with sizes rangeParam1 and rangeParam2 and is
                        // oriented along dir.
                        findCount = mgr.cellpartition.GetUnitsInRect(aimPos.x, aimPos.y, rangeParam1, rangeParam2, dir.x, dir.y,
                                                                        ref resultId, filterTeam, filterUnit, filterAnd);
                        return FilterTargetByCount(resultId, targetCount, caster, out retTargetCount, findCount, isBuff);
                    }
                //RECT_SELF
                case 4:
                    {
                        // Same as case 2, but oriented from the caster towards pos instead of
                        // along dir.
                        CSPoint2D dirRect = (pos - caster.GetCurPos());
                        TargetFilterToFilterInCellPartition(targetFilter, (int)caster.LuaData.GetUnitAttr(52),
                                    out filterTeam, out filterUnit);

                        findCount = mgr.cellpartition.GetUnitsInRect(aimPos.x, aimPos.y, rangeParam1, rangeParam2, dirRect.x, dirRect.y,
                                                                        ref resultId, filterTeam, filterUnit, filterAnd);
                        return FilterTargetByCount(resultId, targetCount, caster, out retTargetCount, findCount, isBuff);
                    }

                //SELF & TARGET
                case 0:
                    {
                        // With bit 1 the caster itself is the only target. Otherwise firstTarget
                        // is used when its objType is 0; any other type breaks out to the empty
                        // result.
                        if (0 != (targetFilter & 1))
                        {
                            retTargets[0] = caster as CSBattleUnit;
                            retTargetCount = 1;
                            return retTargets;
                        }

                        if (firstTarget.objType == 0)
                        {
                            retTargets[0] = firstTarget as CSBattleUnit;
                            retTargetCount = 1;
                            return retTargets;
                        }

                        break;
                    }

                //find appointed unit's friends
                case 5:
                    {
                        // The circle is placed as in case 1, but only units without buff
                        // rangeParam4 are kept, and the caster is skipped.
                        TargetFilterToFilterInCellPartition(targetFilter, (int)caster.LuaData.GetUnitAttr(52),
                                     out filterTeam, out filterUnit);

                        aimPos = pos + (dir * rangeParam2);
                        getUnitCount = mgr.cellpartition.GetUnitInCircle(aimPos.x, aimPos.y, rangeParam1,
                                           ref resultId, filterTeam, filterUnit, filterAnd);
                        // Entries here skip the selectability test. The buff check is made on
                        // each unit, and a targetCount of 0 keeps every unit found.
                        for (int id = 0; id < getUnitCount; id++)
                        {
                            CSBattleUnit unit = mgr.GetUnitByID(resultId[id]);
                            if (resultId[id] == caster.netID)
                            {//exclude the caster itself
                                continue;
                            }
                            if (unit == null)
                            {
                                continue;
                            }
                            if (!unit.BuffCtrl.HasBuff((int)rangeParam4))
                            {
                                retTargets[retTargetCount++] = unit;
                                if (targetCount > 0 && retTargetCount >= targetCount)
                                {
                                    return retTargets;
                                }
                            }
                        }
                        return retTargets;
                    }
                
                    
                //find all target has this buff
                case 6:
                    {
                        TargetFilterToFilterInCellPartition(targetFilter, (int)caster.LuaData.GetUnitAttr(52), out filterTeam,
                                     out filterUnit);

                        // Uses a fixed circle of radius 600 at the origin. It keeps units that
                        // carry buff rangeParam1, skips the caster, and stops at targetCount when
                        // that is positive.
                        getUnitCount = mgr.cellpartition.GetUnitInCircle(0, 0, 600,
                                           ref resultId, filterTeam, filterUnit, filterAnd);

                        for (int id = 0; id < getUnitCount; id++)
                        {
                            CSBattleUnit unit = mgr.GetUnitByID(resultId[id]);
                            if (resultId[id] == caster.netID)
                            {
                                continue;
                            }
                            if (unit == null)
                            {
                                continue;
                            }
                            if (unit.BuffCtrl.HasBuff((int)rangeParam1))
                            {
                                retTargets[retTargetCount++] = unit;
                                if (targetCount > 0 && retTargetCount >= targetCount)
                                {
                                    return retTargets;
                                }
                            }
                        }
                        return retTargets;
                    }

                //SECTOR
                case 3:
                    {
                        TargetFilterToFilterInCellPartition(targetFilter, (int)caster.LuaData.GetUnitAttr(52),
                                    out filterTeam, out filterUnit);
                        // The sector is centred on the caster with radius rangeParam1 plus the
                        // caster's attribute 40, and the point that far along dir gives its
                        // heading. For example, param1 4 and attribute 1 give radius 5 and a point
                        // 5 units ahead. rangeParam2 is passed on to the query.
                        double rangeAdd = rangeParam1 + caster.AttrContainer.GetVal(40);
                        CSPoint2D t = dir * rangeAdd;
                        CSPoint2D sector_target = centerPoint + t;

                        findCount = mgr.cellpartition.GetUnitInSector(centerPoint.x, centerPoint.y, rangeAdd,
                                        sector_target.x, sector_target.y, rangeParam2, ref resultId, filterTeam, filterUnit, filterAnd);
                        return FilterTargetByCount(resultId, targetCount, caster, out retTargetCount, findCount, isBuff);
                    }

                //SECTOR MELEE
                case 7:
                    {
                        TargetFilterToFilterInCellPartition(targetFilter, (int)caster.LuaData.GetUnitAttr(52),
                                    out filterTeam, out filterUnit);
                        //range_param1 = 长
                        //range_param2 = 宽
                        //range_param3 = 自己的中心到矩阵左边的距离 （前3个参数写死中心下左）
                        
                        CSPoint2D t=dir * (rangeParam2 / 2 + rangeParam3);//rangeParam2 / 2 +rangeParam3 = 自己的中心 到矩阵左边的距离

                        // The rectangle centre is moved forward from the caster, for example by
                        // 2/2+1 = 2 units when param2 is 2 and param3 is 1. The caster's attribute
                        // 40 widens the second size.
                        CSPoint2D sector_target = centerPoint + t;

                        findCount = mgr.cellpartition.GetUnitsInRect(sector_target.x, sector_target.y, rangeParam1, rangeParam2 + caster.AttrContainer.GetVal(40),
                                        dir.x, dir.y, ref resultId, filterTeam, filterUnit, filterAnd);
                        return FilterTargetByCount(resultId, targetCount, caster, out retTargetCount, findCount, isBuff);
                    }

                //DYNAMIC CHOOSE CIRCLE OR RECT
                case 8:
                    {
                        // Only logs an error and returns the pooled array with a count of 0.
                        WELLANOLogBase.LogErr("targetmethod is deparected");
                        return retTargets;
                    }

                //Percent Length Rect
                case 9:
                    {
                        TargetFilterToFilterInCellPartition(targetFilter, (int)caster.LuaData.GetUnitAttr(52),
                                    out filterTeam, out filterUnit);

                        // The first rectangle size scales with the caster-to-pos distance. For
                        // example, distance 10 and rangeParam1 0.5 give length 5.
                        double fRange = CSPoint2D.Distance(pos, centerPoint);

                        findCount = mgr.cellpartition.GetUnitsInRect(aimPos.x, aimPos.y, fRange * rangeParam1, rangeParam2, dir.x, dir.y,
                                                                       ref resultId, filterTeam, filterUnit, filterAnd);
                        return FilterTargetByCount(resultId, targetCount, caster, out retTargetCount, findCount, isBuff);
                    }

                default:
                    {
                        // Unknown range types behave like case 0 without the bit-1 check.
                        if (firstTarget.objType == 0)
                        {
                            retTargets[0] = firstTarget as CSBattleUnit;
                            retTargetCount = 1;
                            return retTargets;
                        }
                        break;
                    }
            }
            // Reached only when case 0 or default found no unit, so the count stays 0.
            return sEmptyRet;
        }

        public static CSBattleUnit GetBaseTargetAndPoint(int targetFilter, int filterAnd, int targetFilter2, int selectTargetMethod, CSBattleUnit attacker,
                                                        int param1, int param2, int param3, int param4, int skillID, ref CSPoint2D outputPos, ref CSPoint2D outputDir)
        {
            // The output direction starts as the attacker's current facing. The targeting function
            // selected by selectTargetMethod receives outputPos and outputDir by reference and
            // returns the base unit.
            outputDir.x = attacker.Movement.curDir.x;
            outputDir.y = attacker.Movement.curDir.y;
            return CSTargetFuncs.Funcs[selectTargetMethod](ref outputPos, ref outputDir, targetFilter,
                            filterAnd, targetFilter2, attacker, param1, param2, param3, param4, skillID);
        }

        /// <summary>
        /// 根据SkillStageSDesc查找目标
        /// </summary>
        public static CSBattleUnit[] FindTargetBySkillWithStage(out int retTargetCount, CSCSkillStageDesc stageDesc, CSBattleUnit caster, CSBattleObj baseTarget,
                                                         CSPoint2D basePos, CSPoint2D dir)
        {
            // Skill stages search with the skill pools, since isBuff is false.
            var retTargets = FindTargetImpl(caster.mgr, caster, baseTarget, stageDesc.target_filter, stageDesc.target_filter_and, stageDesc.target_count,
                            stageDesc.range_type, stageDesc.range_param1, stageDesc.range_param2, stageDesc.range_param3, stageDesc.range_param4,
                            basePos, dir, out retTargetCount, false);

            if (retTargets == null)
            {
                return null;
            }

            //不使用之前收集到的
            if (0 == (stageDesc.target_filter & 512))
            {
                // Without bit 512, every hit is re-checked against target_filter2 with the caster,
                // and the passing hits are copied into a fresh pooled array. For example, 4 hits
                // where one is the caster, with bit 64 set in target_filter2, leave 3.
                CSBattleUnit[] ret2 = CSBattleUnitArrayPool.AllocUnitArrSkill();
                int countUnit = 0;
                for (int i = 0; i < retTargetCount; i++)
                {
                    CSBattleUnit target = retTargets[i];
                    if (target == null)
                    {
                        continue;
                    }
                    if (TargetFilterAgainWithParamAttacker(caster, target, stageDesc.target_filter2))
                    {
                        ret2[countUnit] = target;
                        countUnit++;
                    }
                }

                //重新设置个数，而不是重新清零返回的列表. 这样可以给调用者在添加目标的机会.
                retTargetCount = countUnit;
                return ret2;
            }

            // With bit 512, the shape results are returned unchanged, without the second filter.
            return retTargets;
        }

        /// <summary>
        /// 根据Buff.txt描述查找目标, 会过滤掉不符合要求的buff持有者的目标
        /// </summary>
        public static CSBattleUnit[] FindTargetByBuff(out int retTargetCount, CSGameObjMgr mgr, CSCBuffSDesc buffSDesc, int effectIdx,
                                        CSBattleObj buffOwner, CSBattleUnit targetBase, CSPoint2D basePos)
        {
            // effectIdx must be a valid index into effects. A null effect yields null with a count
            // of 0.
            CSCBuffEffectDesc bEffect = buffSDesc.effects[effectIdx];
            if (bEffect == null)
            {
                retTargetCount = 0;
                return null;
            }
            CSBattleUnit[] ret2 = CSBattleUnitArrayPool.AllocUnitArrBuff();
            CSBattleUnit[] tempRets = CSBattleUnitArrayPool.AllocUnitArrBuff();
            int tempRetsNumber = 0;

            // The effect's own target_filter overrides the buff's filter when it is positive.
            int targetFilter = buffSDesc.target_filter;
            if (bEffect.target_filter > 0)
            {
                targetFilter = bEffect.target_filter;
            }

            if (0 == buffSDesc.range_type)
            {
                // Range type 0 targets targetBase alone unless its objType is 1. In that case
                // tempRets stays a pooled array with a count of 0.
                if (targetBase.objType != 1)
                {
                    tempRets[0] = targetBase;
                    tempRetsNumber = 1;
                }
            }
            else
            {
                CSBattleObj owner = buffOwner;
                double teamAttr = owner.LuaData.GetUnitAttr(52);
                CSPoint2D ownerPos = owner.GetCurPos();
                CSPoint2D ownerDir;
                // When basePos coincides with the owner, no direction can be derived from them, so
                // the search faces +x for team value 1 and -x for any other value.
                if (CSPoint2D.IsEqual(ownerPos, basePos))
                {
                    if (teamAttr == 1)
                    {
                        ownerDir = new CSPoint2D(1, 0);
                    }
                    else
                    {
                        ownerDir = new CSPoint2D(-1, 0);
                    }
                }
                else {
                    // This offset need not be unit length, because FindTargetImpl normalizes dir
                    // before using it.
                    ownerDir = (basePos - ownerPos);
                }

                tempRets = FindTargetImpl(mgr, buffOwner, targetBase, targetFilter, buffSDesc.target_filter_and, buffSDesc.target_count,
                            buffSDesc.range_type, buffSDesc.range_param1, buffSDesc.range_param2, buffSDesc.range_param3, buffSDesc.range_param4,
                            basePos, ownerDir, out tempRetsNumber, true);
            }

            // A zero-length result, such as the shared empty array, returns at once with a count
            // of 0.
            if (tempRets.Length == 0)
            {
                retTargetCount = 0;
                return tempRets;
            }

            //不使用之前收集到的
            if (0 == (targetFilter & 512))
            {
                // Only TargetFilterAgain is applied here, without the attacker checks, so bits 64
                // and 128 of target_filter2 have no effect for buffs.
                int goodUnitIdx = 0;
                for (int i = 0; i < tempRetsNumber; i++)
                {
                    if (TargetFilterAgain(tempRets[i], buffSDesc.target_filter2))
                    {
                        ret2[goodUnitIdx] = tempRets[i];
                        goodUnitIdx++;
                    }
                }

                retTargetCount = goodUnitIdx;
                return ret2;
            }
            //筛选只同team的
            else
            {
                // With bit 512, only hits with the buff owner's playerIdx are kept, and they must
                // still pass target_filter2.
                int goodUnitIdx = 0;
                for (int i = 0; i < tempRetsNumber; i++)
                {
                    if (tempRets[i].playerIdx == buffOwner.playerIdx
                        && TargetFilterAgain(tempRets[i], buffSDesc.target_filter2))
                    {
                        ret2[goodUnitIdx] = tempRets[i];
                        goodUnitIdx++;
                    }
                }

                retTargetCount = goodUnitIdx;
                return ret2;
            }
        }
    }


}

/*
 * Picks and holds one unit's attack target, and can also gather a list of several targets for
 * skills. ManualUpdate drives it: NeedReselectTarget checks the countdown, the lock timer and the
 * current target's state, and ReselectTarget then calls RefreshTargetsInRange. That call queries
 * the cell partition, filters hatredList through FilterTargets and scores each candidate with
 * CalcUnitThreat. The chosen unit is registered with BeSelect/DisSelect, announced with
 * MSG_TargetChg and marked together with its neighbours so that later threat scores drop. Init
 * must run before the other methods, because it sets ownerAsBattleUnit and unitsDesc, which they
 * dereference.
 */
using System;
using System.Collections.Generic;

namespace CSU1CS
{
    public class CSBUCTargetLogic : CSBUCBase
    {
        /// <summary>
        /// Bounds in seconds for the random reselect delay: 0.5 to 1.0 while there is no target,
        /// and 0.5 to 3.8 while one is held.
        /// </summary>
        const double    RESELECT_MIN_TICK = 0.5;
        const double    RESELECT_MAX_TICK = 1.0;
        const double    RESELECT_TARGET_ALIVE_TICK = 3.8f;
        const int       SELECT_TARGET_MAX = 512;
        /// <summary>
        /// Capacity of the scratch arrays that are handed by ref to cellpartition.GetUnitInCircle.
        /// </summary>
        const int       NEIGHBOR_BUFFER_SIZE = 256;

        /// <summary>
        /// Seconds left until a timed reselect. ManualUpdate decrements it, and at zero or below
        /// NeedReselectTarget asks for a new target unless the owner is in STATE_FORCESTAND.
        /// </summary>
        public double reselectTargetTick;
        public int[] tmpNeighborsInVision;
        public int[] tmpNeighborsInSkill;
        public int[] tmpNeighborsInVisionForMeetEnemy;
        /// <summary>
        /// Valid lengths of tmpNeighborsInVision and tmpNeighborsInSkill from the last
        /// RefreshTargetsInRange. Entries past these lengths are stale.
        /// </summary>
        public int neighborLenInVision;
        public int neighborLenInSkill;
        /// <summary>
        /// Allocated with length total by each ReselectMultTargets call and null until the first
        /// one. Padded entries repeat real picks.
        /// </summary>
        public int[] multTargets; 
        /// <summary>
        /// Number of distinct targets ReselectMultTargets found, before padding.
        /// </summary>
        public int avalidMultTarget;
        public CSBattleUnit curTarget { get; set; }
        public int multTargetsNum;
        /// <summary>
        /// Scratch list holding the LATE_CONSIDER entries of one FilterTargets pass.
        /// </summary>
        List<ThreatUnit> targetsDisagreeFilter = new List<ThreatUnit>();
        bool noTarget = true;

        /// <summary>
        /// Last result of JudgeTargetInRange. It lets MSG_TargetInRange fire only on the change
        /// from out of range to in range.
        /// </summary>
        bool        targetInRange = false;
        /// <summary>
        /// Set by LockTarget and counted down in ManualUpdate. While it is positive, timed and
        /// filter-based reselects are blocked, but a dead target still forces one.
        /// </summary>
        double      targetlockTimer = 0;
        /// <summary>
        /// The meet-enemy count is refreshed once the timer passes this many seconds.
        /// meetEnemyCount holds the number of enemies found in vision at the last sample.
        /// </summary>
        double      checkMeetEnemyTick = 2.0;
        double      checkMeetEnemyTimer = 0;
        double      meetEnemyCount = 0;

        /// <summary>
        /// Scratch buffer for the units around a new target that ReselectTarget marks.
        /// </summary>
        int[]       targetNeighbors = new int[NEIGHBOR_BUFFER_SIZE];
        CSCUnitSDesc unitsDesc;
        CSBattleUnit ownerAsBattleUnit;
        bool        mTargetInRange;


        /// <summary>
        /// Only allocates buffers. Fields that depend on the owner wait for Init, and multTargets
        /// stays null until ReselectMultTargets runs.
        /// </summary>
        public CSBUCTargetLogic()
        {
            curTarget = null;
            reselectTargetTick = 0;
            tmpNeighborsInVision = new int[NEIGHBOR_BUFFER_SIZE];
            tmpNeighborsInSkill = new int[NEIGHBOR_BUFFER_SIZE];
            tmpNeighborsInVisionForMeetEnemy = new int[NEIGHBOR_BUFFER_SIZE];
            multTargetsNum = 1;

            multTargets = null;


        }

        /// <summary>
        /// Called at the end of ReselectTarget after curTarget is settled. Holding a target
        /// therefore allows a longer random wait, up to 3.8 s, than searching does. The draw and
        /// the generator's seed are logged together.
        /// </summary>
        protected void GenerateReselectTargetTick()
        {
            if(curTarget != null)
            {
                reselectTargetTick = owner.csRamdom.GetDouble(RESELECT_MIN_TICK, RESELECT_TARGET_ALIVE_TICK);

                logger.LogBtlDetail("GenerateReselectTargetTick1 {0} {1}", reselectTargetTick, owner.csRamdom.GetSeedVal());
            }
            else
            {
                reselectTargetTick = owner.csRamdom.GetDouble(RESELECT_MIN_TICK, RESELECT_MAX_TICK);
                logger.LogBtlDetail("GenerateReselectTargetTick2 {0} {1}", reselectTargetTick, owner.csRamdom.GetSeedVal());
            }
        }

        /// <summary>
        /// True when the candidate's targetFilter bits overlap the owner's unitFilter. For example,
        /// 0b0110 against 0b0100 gives true. A null unit gives false.
        /// </summary>
        public bool UnitCanHitMe(CSBattleUnit unit)
        {
            if (unit == null)
            {
                return false;
            }
            return ((unit.targetFilter & ownerAsBattleUnit.unitFilter) > 0);
        }

        public bool UnitIsFightUnit(CSBattleUnit unit)
        {
            return unit.isFightUnit;
        }

        /// <summary>
        /// Returns true while the unit's beSelectedTime is still below its beSelectedMax.
        /// </summary>
        public bool UnitReachTargetMax(CSBattleUnit unit)
        {
            return (unit.beSelectedTime < unit.beSelectedMax);
        }

        /// <summary>
        /// The reach is the owner's attack range, replaced by the leader or golem range when the
        /// candidate's attack-target-type flags match and that range is above 1. Both body radii
        /// are added and the sum is compared squared to avoid a square root. Example: radii 0.5 and
        /// 0.5 with range 3 give 4, so the threshold is 16. A distance of 3.9 gives 15.21 and
        /// counts as in range.
        /// </summary>
        public bool UnitInSkillRange(CSBattleUnit unit)
        {
            double attrOwnerAtkrange = owner.LuaData.GetUnitAttr((int)UNIT_ATTR_LUA.UNIT_ATTR_ATKRANGE);
            double attrAtkRangeTemp = 0.0;
            var atkTargetTypeOwner = (int)unit.AttrContainer.GetVal((int)EUnitAttr.UNIT_ATTR_ATKTARGETTYPE);
            if ((atkTargetTypeOwner & (int)EUnitAttr.UNIT_ATK_LEADER) > 0)
            {
                attrAtkRangeTemp = owner.LuaData.GetUnitAttr((int)UNIT_ATTR_LUA.UNIT_ATTR_ATK_LEADER_RANGE);
            }
            else if((atkTargetTypeOwner & (int)EUnitAttr.UNIT_ATK_GOLEM) > 0)
            {
                attrAtkRangeTemp = owner.LuaData.GetUnitAttr((int)UNIT_ATTR_LUA.UNIT_ATTR_ATK_GOLEM_RANGE);
            }
            if(attrAtkRangeTemp > 1)
            {
                attrOwnerAtkrange = attrAtkRangeTemp;
            }

            double unitBodyRadiusSum = (unit.LuaData.GetUnitAttr((int)UNIT_ATTR_LUA.UNIT_ATTR_RADIUS) + owner.LuaData.GetUnitAttr((int)UNIT_ATTR_LUA.UNIT_ATTR_RADIUS) + attrOwnerAtkrange);
            double dis = unitBodyRadiusSum * unitBodyRadiusSum;
            return CSPoint2D.DistanceSqr(unit.GetCurPos(), owner.GetCurPos()) <= dis;
        }


        /// <summary>
        /// True when the unit's filter bits overlap the hatred target type configured for the
        /// owner's resID.
        /// </summary>
        public bool UnitIsHatredUnit(CSBattleUnit unit, int targetType)
        {
            var unitFilter = unit.unitFilter;

            if ((unitFilter & targetType) > 0)
            {
                return true;
            }
            return false;
        }
        /// <summary>
        /// Truncates toward zero, so a distance of 7.9 scores as 7 in CalcUnitThreat.
        /// </summary>
        public int DistanceBetween(CSBattleUnit unit)
        {
            return (int)(CSPoint2D.Distance(unit.GetCurPos(), owner.GetCurPos()));
        }

        /// <summary>
        /// Scores a candidate as 100 minus its whole distance, plus weighted bonuses for skill
        /// range, ability to hit the owner, being a fight unit, remaining selection room and hatred
        /// type, minus a penalty per selection mark. Example: distance 20, in skill range with
        /// O_dec 10, reachLeftTime 3 times E_tendency 5, and 2 marks times ORPE 10 give
        /// 100-20+10+15-20 = 85. Null or invisible units score 0. RefreshTargetsInRange only picks
        /// scores above 0, so these units are never chosen.
        /// </summary>
        public int CalcUnitThreat(CSBattleUnit unit)
        {
            if(unit == null )
            {
                return 0;
            }
            if (unit.StateCtrl.HasSimpleState(StateSimple.INVISIBLE))
            {
                return 0;
            }

            int ret = 100;

            CSCUnitAttrDesc attr = CSCGameDB.GetInstance().GetUnitAttrDesc(owner.resID);

            int inRange         = UnitCanHitMe(unit)                ?   1   : 0;
            int isFightUnit     = UnitIsFightUnit(unit)             ?   1   : 0;
            int M_tendency      = attr.massacre_tendency;
            int reachLeftTime   = unit.beSelectedMax - unit.beSelectedTime;
            int E_tendency      = attr.effective_tendency;
            int centerDis       = DistanceBetween(unit);
            int inSkillRange    = UnitInSkillRange(unit)            ?   1   : 0;
            int O_dec           = attr.out_range_threat_dec;
            int hasOtherMarkCnt = unit.GetBeSelectedMarkCountByResID(owner.resID);
            int ORPE            = attr.reject_select_same_target;
            int unitIsHatred    = UnitIsHatredUnit(unit, attr.target_type_hatred)       ? 1 : 0;
            int unit_hatred     = attr.target_type_hatred_ratio;


            return ret - centerDis + inSkillRange * O_dec + inRange * (int)EThreatParam.THT_IN_CDTN_VALUE + isFightUnit * M_tendency +
                   reachLeftTime * E_tendency - hasOtherMarkCnt * ORPE + unitIsHatred * unit_hatred;
        }

        /// <summary>
        /// Values of target_type_tendency. TYPT_BLD makes buildings the preferred kind and TYPT_INT
        /// makes non-buildings preferred.
        /// </summary>
        const int TYPT_INT = 0;
        const int TYPT_BLD = 1;

        /// <summary>
        /// NORM keeps an entry, LATE_CONSIDER keeps it only if nothing NORM remains, and
        /// NO_CONSIDER drops it at once.
        /// </summary>
        internal enum FilterType
        {
            NORM,
            LATE_CONSIDER,
            NO_CONSIDER
        };
        internal delegate FilterType FilterTargetFunc(CSBattleUnit unit);

      
        /// <summary>
        /// With a building tendency, non-buildings are deferred. Otherwise buildings are deferred.
        /// </summary>
        FilterType FilterTargetType(CSBattleUnit unit)
        {
            CSCUnitAttrDesc attr = CSCGameDB.GetInstance().GetUnitAttrDesc(owner.resID);
            if (attr.target_type_tendency == TYPT_BLD)
            {
                return unit.isBuilding ? FilterType.NORM : FilterType.LATE_CONSIDER;
            }
            else
            {
                return unit.isBuilding ? FilterType.LATE_CONSIDER : FilterType.NORM;
            }
        }

        /// <summary>
        /// Monster-team units are deferred when the owner's team tendency is ally, and removed
        /// outright in every other case.
        /// </summary>
        FilterType FilterTargetTeam(CSBattleUnit unit)
        {
            CSCUnitAttrDesc attr = CSCGameDB.GetInstance().GetUnitAttrDesc(owner.resID);
            if (attr.target_team_tendency == (int)UNIT_TEAM.UNIT_TEAM_ALLY)
            {
                return ((int)unit.LuaData.GetUnitAttr((int)UNIT_ATTR_LUA.UNIT_ATTR_TEAM) != (int)UNIT_TEAM.UNIT_TEAM_MOSTER) ? FilterType.NORM : FilterType.LATE_CONSIDER;

            }
            else
            {
                return ((int)unit.LuaData.GetUnitAttr((int)UNIT_ATTR_LUA.UNIT_ATTR_TEAM) != (int)UNIT_TEAM.UNIT_TEAM_MOSTER) ? FilterType.NORM : FilterType.NO_CONSIDER;
            }
        }

        internal List<ThreatUnit> hatredList = new List<ThreatUnit>();

        /// <summary>
        /// Walks hatredList backwards so that RemoveAt does not skip the next entry. IDs that no
        /// longer resolve are counted but left in place.
        /// </summary>
        internal void FilterTargets(FilterTargetFunc func)
        {
            targetsDisagreeFilter.Clear();
            int tmpRemoveCount = 0;
            for (int i = hatredList.Count - 1; i >= 0; --i)
            {
                var unit = owner.mgr.GetUnitByID(hatredList[i].netID);
                if (unit == null)
                {
                    ++tmpRemoveCount;
                    continue;
                }
                switch (func(unit))
                {
                    case FilterType.NORM:
                        //just don't do anything
                        break;
                    case FilterType.LATE_CONSIDER:
                        targetsDisagreeFilter.Add(hatredList[i]);
                        break;
                    case FilterType.NO_CONSIDER:
                        hatredList.RemoveAt(i);
                        break;
                }
            }

            //If all units are filtered to be not considered,
            //rollback  
            if (hatredList.Count != targetsDisagreeFilter.Count + tmpRemoveCount)
            {
                for (int i = 0; i < targetsDisagreeFilter.Count; ++i)
                {
                    hatredList.Remove(targetsDisagreeFilter[i]);
                }
            }

            // Base units are removed whenever more than one entry remains, so a base survives only
            // as the single entry.
            if (hatredList.Count > 1)
            {
                for(int i = hatredList.Count - 1; i >= 0; --i)
                {
                    CSBattleUnit unit = owner.mgr.GetUnitByID(hatredList[i].netID);
                    if(unit != null && unit.IsBase())
                    {
                        hatredList.RemoveAt(i);
                    }
                }
            }
        }

        //If there's an exact target forcely set by logic, that unit would be the result
        // else, choose the one greatest on array hatredList

        public void RefreshTargetsInRange(out CSBattleUnit maxThreadUnit, double skillRange = -1, int specialFilter = 0)
        {
            // A specialFilter of 0 means the owner's own targetFilter.
            if(specialFilter == 0)
            {
                specialFilter = ownerAsBattleUnit.targetFilter;
            }
            int teamFilter = ownerAsBattleUnit.targetTeamFilter;
            maxThreadUnit = null;
            CSPoint2D pos = owner.GetCurPos();
            // A non-positive skillRange falls back to the attack-range attribute. The per-target
            // addition always applies, and melee units also add their defense radius. Example: 4 +
            // 0.5 + 1 = 5.5.
            if(skillRange <= 0)
            {
                skillRange = ownerAsBattleUnit.AttrContainer.GetVal((int)EUnitAttr.UNIT_ATTR_ATKRANGE);
            }
            skillRange += ownerAsBattleUnit.AttrContainer.GetVal((int)EUnitAttr.UNIT_ATTR_ATKRANGE_ADD_PER_TARGET);
            if ((int)owner.LuaData.GetUnitAttr((int)UNIT_ATTR_LUA.UNIT_ATTR_ROLE) == (int)EUnitRole.PUNIT_ROLE_MELEE_A)
            {
                skillRange += owner.LuaData.GetUnitAttr((int)UNIT_ATTR_LUA.UNIT_ATTR_RADIUS_DEFENSE);
            }
            double vision = ownerAsBattleUnit.AttrContainer.GetVal((int)EUnitAttr.UNIT_ATTR_VISIONRANGE);
            // The skill-range result is kept for ReselectMultTargets. Only the vision result feeds
            // hatredList, and both queries use the same team and special filters.
            neighborLenInSkill = owner.mgr.cellpartition.GetUnitInCircle(pos.x, pos.y, skillRange, ref tmpNeighborsInSkill, teamFilter, specialFilter);
            neighborLenInVision = owner.mgr.cellpartition.GetUnitInCircle(pos.x, pos.y, vision, ref tmpNeighborsInVision, teamFilter, specialFilter);
            hatredList.Clear();


                // Skips invisible, NO_TARGET and taking-off units, and also NO_SELECT units while
                // the owner has NO_SELECT_EACH_OTHER. Threat starts at 0 and is filled in below.
                for (int i = 0; i < neighborLenInVision; ++i)
                {
                    CSBattleUnit unit = owner.mgr.GetUnitByID(tmpNeighborsInVision[i]);
                    if (unit == null || unit.StateCtrl.HasSimpleState(StateSimple.INVISIBLE) || unit.GetBool((int)EUnitBool.NO_TARGET)
                        || unit.StateCtrl.HasSimpleState(StateSimple.TAKEOFF_FLY))
                    {
                        continue;
                    }

                    if (ownerAsBattleUnit.StateCtrl.HasSimpleState(StateSimple.NO_SELECT_EACH_OTHER) &&
                        unit.GetBool((int)EUnitBool.NO_SELECT))
                    {
                        continue;
                    }

                    hatredList.Add(new ThreatUnit(tmpNeighborsInVision[i], 0));
                }

                // The building/non-building filter only runs while the manager reports a live
                // neutral. The team filter always runs.
                if (owner.mgr.bAliveNeutral)
                {
                    FilterTargets(FilterTargetType);
                }
                FilterTargets(FilterTargetTeam);

            // maxThreat starts at 0 and the comparison is strict, so a tie keeps the earlier
            // entry. If every score is 0 or below, maxThreadUnit stays null. Scores are also
            // written into the entries, where ReselectMultTargets sorts on them.
            int maxThreat = 0;
            for (int i = 0; i < hatredList.Count; ++i)
            {
                var unit = owner.mgr.GetUnitByID(hatredList[i].netID);
                hatredList[i].threat = CalcUnitThreat(unit);
                if (hatredList[i].threat > maxThreat)
                {
                    maxThreat = (int)hatredList[i].threat;
                    maxThreadUnit = unit;
                }
            }
        }

        
        /// <summary>
        /// On deactivation the target's selection count is released, but curTarget itself is not
        /// cleared.
        /// </summary>
        internal override void OnActive(bool active)
        {
            base.OnActive(active);
            if (!active && curTarget != null)
            {
                curTarget.DisSelect(owner.resID);
            }
        }

        /// <summary>
        /// DisSelect always runs before the search and BeSelect after it, so re-picking the same
        /// unit leaves its selection count balanced. MSG_TargetChg carries true when the target is
        /// unchanged or missing, and false when it is new. The return value is the target's netID,
        /// or 0.
        /// </summary>
        public int ReselectTarget()
        {
            if(curTarget != null)
            {
                curTarget.DisSelect(owner.resID);
            }
            CSBattleUnit newTarget = null;
            RefreshTargetsInRange(out newTarget);


            if (newTarget != null)
            {
                if (curTarget != newTarget)
                {
                    curTarget = newTarget;
                    SendMsg((int)EMsgID.MSG_TargetChg, CSBUCMsgParamTargetChg.Alloc(false));
                }
                else
                {
                    SendMsg((int)EMsgID.MSG_TargetChg, CSBUCMsgParamTargetChg.Alloc(true));
                }
                curTarget.BeSelect(owner.resID);
            }
            else
            {
                curTarget = null;
                SendMsg((int)EMsgID.MSG_TargetChg, CSBUCMsgParamTargetChg.Alloc(true));
            }

            CSCUnitAttrDesc attr = CSCGameDB.GetInstance().GetUnitAttrDesc(owner.resID);
            // Adds two marks to the new target and one to each valid unit within the configured
            // radius, keyed by the owner's resID. CalcUnitThreat subtracts marks times
            // reject_select_same_target, which pushes units with this resID toward different
            // targets.
            if (attr.reject_select_same_target > 0 && attr.reject_select_same_target_radius > 0 && curTarget != null)
            {
                //add selected Mark on curTarget
                curTarget.AddBeSelectedMarkCountByResID(owner.resID, 2);
                //add selected Mark the units around the target
                CSPoint2D center = curTarget.GetCurPos();
                int neighborTeamFilter = 0;
                int ownerTeam = (int)owner.LuaData.GetUnitAttr((int)UNIT_ATTR_LUA.UNIT_ATTR_TEAM);
                // Monster owners use team filter 3. Otherwise integer division applies: team 1
                // gives 2-0+4 = 6, and team 2 gives 2-1+4 = 5.
                if (ownerTeam == (int)UNIT_TEAM.UNIT_TEAM_MOSTER)
                {
                    neighborTeamFilter = 3;
                }
                else
                {
                    neighborTeamFilter = 2 - ownerTeam / 2 + 4;
                }
                int count = owner.mgr.cellpartition.GetUnitInCircle(center.x, center.y, attr.reject_select_same_target_radius, ref targetNeighbors, neighborTeamFilter, ownerAsBattleUnit.targetFilter);
                for (int i = 0; i < count; ++i)
                {
                    CSBattleUnit unit = owner.mgr.GetUnitByID(targetNeighbors[i]);
                    // The owner itself is skipped, along with the same unit states excluded when
                    // candidates are gathered.
                    if (targetNeighbors[i] == owner.netID || unit == null || unit.StateCtrl.HasSimpleState(StateSimple.INVISIBLE) || unit.GetBool((int)EUnitBool.NO_TARGET)
                        || unit.StateCtrl.HasSimpleState(StateSimple.TAKEOFF_FLY))
                    {
                        continue;
                    }

                    if (ownerAsBattleUnit.StateCtrl.HasSimpleState(StateSimple.NO_SELECT_EACH_OTHER) &&
                        unit.GetBool((int)EUnitBool.NO_SELECT))
                    {
                        continue;
                    }

                    unit.AddBeSelectedMarkCountByResID(owner.resID, 1);
                }
            }


            // Regenerated after curTarget is final, so the delay range matches whether a target
            // was found.
            GenerateReselectTargetTick();

            return curTarget == null ? 0 : curTarget.netID;
        }

                
        /// <summary>
        /// Fills multTargets with up to total units from the skill-range query, in the order the
        /// cell partition returned them. The refresh also sorts hatredList by descending threat. If
        /// fewer than total are found, the array is padded by repeating earlier picks.
        /// </summary>
        public void ReselectMultTargets(int total, double skillRange, int specialFilter = 0, int rangeType = 0)
        {
            CSBattleUnit maxThreadUnit = null;
            RefreshTargetsInRange(out maxThreadUnit, skillRange, specialFilter);

            // Resolves 0 the same way the refresh did, for the unitFilter test below.
            if(specialFilter == 0)
            {
                specialFilter = ownerAsBattleUnit.targetFilter;
            }
  
            hatredList.Sort((ua, ub) =>
            {
                if(ua.threat > ub.threat)
                {
                    return -1;
                }
                else if(ua.threat == ub.threat)
                {
                    return 0;
                }
                else
                {
                    return 1;
                }
            });

            multTargets = new int[total];
            int index = 0;
            avalidMultTarget = 0;

            bool skipTakeoffFly = false;
            // Only range types 0, 5, 6 and 10 exclude units that are taking off. Other range types
            // may hit them.
            if (rangeType == 0 || rangeType == 5 || rangeType == 6 || rangeType == 10)
            {
                skipTakeoffFly = true;
            }

            for (int i = 0;  i < neighborLenInSkill && index < total; ++i)
            {
                var unit = owner.mgr.GetUnitByID(tmpNeighborsInSkill[i]);
                if (unit == null || unit.GetBool((int)EUnitBool.NO_TARGET) || (unit.unitFilter & specialFilter) == 0)
                {
                    continue;
                }

                if (ownerAsBattleUnit.StateCtrl.HasSimpleState(StateSimple.NO_SELECT_EACH_OTHER) &&
                    unit.GetBool((int)EUnitBool.NO_SELECT))
                {
                    continue;
                }

                if (skipTakeoffFly && unit.StateCtrl.HasSimpleState(StateSimple.TAKEOFF_FLY))
                {
                    continue;
                }

                // The owner can appear in its own query result and is never added.
                if (owner.netID != tmpNeighborsInSkill[i])
                {
                    multTargets[index] = unit.netID;
                    avalidMultTarget+= 1;
                    ++index;
                }
            }
            // Pads by cycling from the start. For example, total 5 with picks [A,B] becomes
            // [A,B,A,B,A]. If nothing was found, the array keeps its default zeros and
            // avalidMultTarget is 0.
            if(total > index && index > 0)
            {
                int refIdx = 0;
                while(index < total)
                {
                    multTargets[index] = multTargets[refIdx];
                    ++index; ++refIdx;
                }
            }
        }

        public int GetAvalidMultTargetsCount()
        {
            return avalidMultTarget;
        }

        public int[] GetMultTargets()
        {
            return multTargets;
        }

        /// <summary>
        /// A forced reselect wins first. A positive lock then blocks everything else. Otherwise the
        /// method returns 1 when the timer expired outside forced stand, or when the target became
        /// NO_TARGET, became NO_SELECT under mutual no-select, or has a nonzero takeoff-fly
        /// attribute.
        /// </summary>
        public int NeedReselectTarget()
        {
            if(NeedForceReselect())
            {
                return 1;
            }

            if (targetlockTimer > 0)
            {
                return 0;
            }
            var classQuiteCheck = ownerAsBattleUnit.StateCtrl.HasState((int)EStateID.STATE_FORCESTAND);
            if((reselectTargetTick <= 0 && !classQuiteCheck) || 
                (curTarget != null && curTarget.GetBool((int)EUnitBool.NO_TARGET)) ||
                (curTarget != null && ownerAsBattleUnit.StateCtrl.HasSimpleState(StateSimple.NO_SELECT_EACH_OTHER) && curTarget.GetBool((int)EUnitBool.NO_SELECT))||
                (curTarget != null && (int)curTarget.AttrContainer.GetVal((int)EUnitAttr.UNIT_ATTR_TAKEOFF_FLY) != 0)
                )
            {
                return 1;
            }
            return 0;
        }

        internal override void Update(double deltaTime)
        {
        }

        /// <summary>
        /// The as-cast leaves ownerAsBattleUnit null for an owner that is not a CSBattleUnit, and
        /// most methods here dereference it.
        /// </summary>
        internal override void Init(CSBattleObj owner)
        {
            base.Init(owner);

            ownerAsBattleUnit = owner as CSBattleUnit;
            unitsDesc = CSCGameDB.GetInstance().GetUnitSDesc(owner.resID);
        }

        /// <summary>
        /// Reselection is checked before the countdowns are decremented. After a reselect the lock
        /// is cleared, so a forced reselect caused by a dead target also ends any LockTarget
        /// period.
        /// </summary>
        public void ManualUpdate(double deltaTime)
        {
            if (NeedReselectTarget() > 0)
            {
                ReselectTarget();

                targetlockTimer = 0;
            }
            reselectTargetTick -= deltaTime;
            if (targetlockTimer > 0)
            {
                targetlockTimer = targetlockTimer - deltaTime;
            }

            // Enemy presence is sampled only once more than 2 s have built up, using the vision
            // stored in the Lua data and an enemy filter derived from the owner's team.
            checkMeetEnemyTimer += deltaTime;
            if(checkMeetEnemyTimer > checkMeetEnemyTick)
            {
                checkMeetEnemyTimer = 0;
                int rawTeamFilter, rawSpecialFilter;
                CSSkillTargetProc.TargetFilterToFilterInCellPartition((int)ETargetFilter.TARGET_ENEMY, (int)owner.LuaData.GetUnitAttr((int)UNIT_ATTR_LUA.UNIT_ATTR_TEAM),
                    out rawTeamFilter, out rawSpecialFilter);
                CSPoint2D pos = owner.GetCurPos();
                double vision = owner.LuaData.GetUnitAttr((int)UNIT_ATTR_LUA.UNIT_ATTR_VISIONRANGE);
                meetEnemyCount = owner.mgr.cellpartition.GetUnitInCircle(pos.x, pos.y, vision, ref tmpNeighborsInVisionForMeetEnemy, rawTeamFilter, rawSpecialFilter);
            }

            // Range is re-evaluated every update, so MSG_TargetInRange can fire on the frame a
            // target is approached.
            JudgeTargetInRange();
        }
        
        /// <summary>
        /// A dead target forces a reselect even under a lock. Otherwise, once no lock is active, a
        /// target that no longer passes the unit's ai_target_filter forces one.
        /// </summary>
        bool NeedForceReselect()
        {
            if (curTarget == null)
            {
                return false;
            }
            if (curTarget.LuaData.HasState((int)EStateID.STATE_DEAD))
            {
                return true;
            }

            if(targetlockTimer > 0)
            {
                return false;
            }

            if (!CSSkillTargetProc.TargetProp(curTarget, unitsDesc.ai_target_filter, owner as CSBattleUnit))
            {
                return true;
            }
            return false;
        }
        /// <summary>
        /// Sets the target directly without a MSG_TargetChg message, moving the selection from the
        /// old target to the new one. A netID that does not resolve leaves curTarget null.
        /// </summary>
        public new void LockTarget(int targetNetID, double time)
        {
            // ManualUpdate counts this timer down. Until it runs out, only target death triggers a
            // reselect.
            targetlockTimer = time;
            if (curTarget != null)
            {
                curTarget.DisSelect(owner.resID);
            }
            // No MSG_TargetChg is sent and reselectTargetTick is not regenerated here.
            curTarget = owner.mgr.GetUnitByID(targetNetID);
            if (curTarget != null)
            {
                curTarget.BeSelect(owner.resID);
            }
        }

        public bool IsTargetInRange()
        {
            return targetInRange;
        }

        /// <summary>
        /// Uses a reach similar to UnitInSkillRange, with differences. The target's flag comes from
        /// its Lua data, the golem range applies whenever the leader flag is absent, melee units
        /// add their defense radius, radii come from the static unit descriptions, and the test is
        /// strict. Example: range 3 with radii 1 and 0.5 gives 4.5, so the squared threshold is
        /// 20.25.
        /// </summary>
        bool JudgeTargetInRange()
        {
            CSBattleUnit target = curTarget;
            CSBattleObj selfUnit = owner;
            if (target == null)
            {
                targetInRange = false;
                return false;
            }

            CSPoint2D targetPos = curTarget.GetCurPos();
            CSPoint2D posSelf = selfUnit.GetCurPos();
            CSCUnitSDesc targetDesc = CSCGameDB.GetInstance().GetUnitSDesc(target.resID);
            double OwnerAtkrange = selfUnit.LuaData.GetUnitAttr((int)UNIT_ATTR_LUA.UNIT_ATTR_ATKRANGE);
            double attrAtkRangeTemp = 0.0;
            var atkTargetTypeOwner = (int)target.LuaData.GetUnitAttr((int)UNIT_ATTR_LUA.UNIT_ATTR_ATKTARGETTYPE);
            if ((atkTargetTypeOwner & (int)EUnitAttr.UNIT_ATK_LEADER) > 0)
            {
                attrAtkRangeTemp = selfUnit.LuaData.GetUnitAttr((int)UNIT_ATTR_LUA.UNIT_ATTR_ATK_LEADER_RANGE);
            }
            else
            {
                attrAtkRangeTemp = selfUnit.LuaData.GetUnitAttr((int)UNIT_ATTR_LUA.UNIT_ATTR_ATK_GOLEM_RANGE);
            }
            if (attrAtkRangeTemp > 1)
            {
                OwnerAtkrange = attrAtkRangeTemp;
            }
            if ((int)owner.LuaData.GetUnitAttr((int)UNIT_ATTR_LUA.UNIT_ATTR_ROLE) == (int)EUnitRole.PUNIT_ROLE_MELEE_A)
            {
                OwnerAtkrange += owner.LuaData.GetUnitAttr((int)UNIT_ATTR_LUA.UNIT_ATTR_RADIUS_DEFENSE);
            }
            double calRange = OwnerAtkrange + targetDesc.radius + unitsDesc.radius;

            if (CSPoint2D.DistanceSqr(targetPos, posSelf) < calRange * calRange)
            {
                // The message is sent only when the target enters range, not on every frame it
                // stays there.
                if (!targetInRange)
                {
                    targetInRange = true;
                    owner.SendMsg((int)EMsgID.MSG_TargetInRange, null);
                }
                return true;
            }
            else
            {
                targetInRange = false;
                return false;
            }
        }

        public CSBattleUnit GetTarget()
        {
            return curTarget;
        }
        /// <summary>
        /// Reflects the last sample taken in ManualUpdate, so it can lag behind by up to about two
        /// seconds.
        /// </summary>
        public bool HasMeetEnemy()
        {
            return meetEnemyCount > 0;
        }
    }
}

/*
 * Picks several targets for a skill around the parent unit and mirrors their net ids into the
 * unit's Lua shared data. ReselectMultTargets looks up a strategy in the static mFuncs table by
 * sortType; slots 0 to 4 are filled and the rest stay null. Strategies 0 and 2 filter the parent
 * unit's own multi-target result. Strategies 1, 3 and 4 query the cell partition for units in a
 * circle, filter and sort them, and keep the first maxCount. With shouldReject and a known skill,
 * the sort prefers units picked least often for that skill, and each pick raises that count, so
 * repeated casts spread across targets.
 */
using System;
using System.Collections.Generic;

namespace CSU1CS
{
    public class CSMultTargetsLogic : CSBUCBase
    {
        private delegate void MultTargetFunc(CSMultTargetsLogic self, int specialFilter, int maxCount, double range,
            int rangeType, int filterAnd, int filterAgain, int skillID, bool shouldReject
        );


        /// <summary>
        /// Scratch buffer of 256 ids filled by GetUnitInCircle. Being static, it is shared by every
        /// instance, so its contents are only valid until the next query.
        /// </summary>
        private static int[] targetIDs ;
        private static MultTargetFunc[] mFuncs;

        static CSMultTargetsLogic()
        {
            targetIDs = new int[256];

            mFuncs = new MultTargetFunc[10];
            mFuncs[0] = MultTargetFunNorm;
            mFuncs[1] = MultTargetFunLoseHP;
            mFuncs[2] = MultTargetFunGuide;
            mFuncs[3] = MultTargetFunManualSkill;
            mFuncs[4] = MultTargetFunCostMax;
        }

        /// <summary>
        /// Set in Init from the parent, though the strategies read the manager through mParent.
        /// </summary>
        private CSGameObjMgr mgr;
        private CSBattleUnit mParent;
        private List<CSBattleUnit> mMultTargets = new List<CSBattleUnit>();

        /// <summary>
        /// Returns false for range types 0, 5, 6 and 10 and true for all others. Callers pass the
        /// result as both selectability flags of TargetSelectable.
        /// </summary>
        private static bool CanSelectUnSelectable(int rangeType)
        {
            return rangeType != 0 && rangeType != 5 && rangeType != 6 && rangeType != 10;
        }


        // 光环排序方案
        private static void MultTargetFunNorm(CSMultTargetsLogic self, int specialFilter, int maxCount, double range,
            int rangeType, int filterAnd, int filterAgain, int skillID, bool shouldReject)
        {
            // Delegates gathering to the parent unit's own four-argument ReselectMultTargets. It
            // then keeps only ids that still resolve to a unit, have state 1 clear and pass both
            // selection checks, and the result follows the parent's order.
            self.mParent.ReselectMultTargets(maxCount, range, specialFilter, rangeType);
            var multTargetsResult = self.mParent.GetMultTargets();
            bool canSelectUnSelectable = CanSelectUnSelectable(rangeType);
            bool bBasicSelectable = canSelectUnSelectable;

            CSGameObjMgr mgr = self.mParent.mgr;
            self.mMultTargets.Clear();
            if (multTargetsResult != null)
            {
                int numMultTargetsResult = multTargetsResult.Length;
                for (int i = 0; i < numMultTargetsResult; ++i)
                {
                    var refGameObjID = multTargetsResult[i];
                    var targetGO = mgr.GetUnitByID(refGameObjID);

                    if (targetGO != null
                         && !targetGO.LuaData.HasState(1)
                         && CSSkillTargetProc.TargetSelectable(targetGO, bBasicSelectable, canSelectUnSelectable)
                         && CSSkillTargetProc.TargetFilterAgainWithParamAttacker(self.mParent, targetGO, filterAgain))
                    {
                        self.mMultTargets.Add(targetGO);
                    }
                }
            }
        }

        // 按HP排序方案
        private static void MultTargetFunLoseHP(CSMultTargetsLogic self, int specialFilter, int maxCount, double range, int rangeType, int filterAnd, int filterAgain, int skillID, bool shouldReject)
        {
            // Ranks circle candidates by attribute 4 minus attribute 1, largest first. Example: a
            // unit with 1000 and 400 gives 600 and sorts ahead of one with 1000 and 900, which
            // gives 100. When rejection is on, the mark count for skillID decides instead, lowest
            // first, and that difference is not consulted.
            bool canSelectUnSelectable = CanSelectUnSelectable(rangeType);
            bool bBasicSelectable = canSelectUnSelectable;

            var mgr = self.mParent.mgr;
            self.mMultTargets.Clear();
            int specFilter = 0;
            int specFilter2 = 0;
            // Converts specialFilter and owner attribute 52 into the two filter values that the
            // cell partition query takes.
            CSSkillTargetProc.TargetFilterToFilterInCellPartition(specialFilter, (int)self.mParent.AttrContainer.GetVal(52),
                out specFilter, out specFilter2);
            var curPos = self.mParent.GetCurPos();
            var numUnits = mgr.cellpartition.GetUnitInCircle(curPos.x, curPos.y, range, ref targetIDs,
                specFilter, specFilter2, filterAnd);
            CSCSkillSDesc skillSDesc = CSCGameDB.GetInstance().GetSkillSDesc(skillID);
            // Rejection applies only when it is asked for and the skill has a description;
            // otherwise mark counts are neither read nor raised.
            bool hasReject = false;
            if (shouldReject)
            {
                if (skillSDesc != null)
                {
                    hasReject = true;
                }
            }


            // 筛选目标
            var tmpSortList = new List<int>();
            for (int i = 0; i < numUnits; i++)
            {
                CSBattleUnit selected = mgr.GetUnitByID(targetIDs[i]);

                if (selected != null
                    && CSSkillTargetProc.TargetSelectable(selected, bBasicSelectable, canSelectUnSelectable)
                    && CSSkillTargetProc.TargetFilterAgainWithParamAttacker(self.mParent, selected, filterAgain))
                {
                    tmpSortList.Add(targetIDs[i]);
                }
            }

            // Ids are resolved again inside the comparer, and a pair with an unresolved side
            // returns 1. List.Sort is not stable, so units with equal keys may come out in any
            // order.
            tmpSortList.Sort(new Comparison<int>(delegate (int lhsa, int rhsa)
            {
                var lhs = mgr.GetUnitByID(lhsa);
                var rhs = mgr.GetUnitByID(rhsa);
                if (lhs != null && rhs != null)
                {
                    if (hasReject)
                    {
                        var l = lhs.BeSelectMarkCtrl.GetBeSelectedMarkCountBySkillID(skillID);
                        var r = rhs.BeSelectMarkCtrl.GetBeSelectedMarkCountBySkillID(skillID);

                        if (l < r) return -1;
                        if (l == r) return 0;
                        return 1;
                    }
                    double loselhs = lhs.AttrContainer.GetVal(4) -
                        lhs.AttrContainer.GetVal(1);
                    double loserhs = rhs.AttrContainer.GetVal(4) -
                        rhs.AttrContainer.GetVal(1);

                    if (loselhs > loserhs) return -1;
                    if (loselhs == loserhs) return 0;
                    return 1;
                }
                else
                {
                    return 1;
                }
            }));

            // Stops at maxCount, so a maxCount of 0 or less leaves the list empty. When rejection
            // is on, each kept unit gets its mark count for skillID raised by 1, which pushes it
            // back in the next selection with the same skill.
            for (int i = 0; i < tmpSortList.Count; i++)
            {
                if (i >= maxCount)
                    break;
                var targetBut = mgr.GetUnitByID(tmpSortList[i]);
                self.mMultTargets.Add(targetBut);

                if (hasReject)
                {
                    targetBut.BeSelectMarkCtrl.AddBeSelectMarkCountBySkillID(skillID, 1);
                }

            }
        }

        private static void MultTargetFunGuide(CSMultTargetsLogic self, int specialFilter, int maxCount, double range, int rangeType, int filterAnd, int filterAgain, int skillID, bool shouldReject)
        {
            // 引导目前用一样的处理方式
            MultTargetFunNorm(self, specialFilter, maxCount, range, rangeType, filterAnd, filterAgain, skillID, shouldReject);

        }

        /// <summary>
        /// Same circle query and filters as MultTargetFunLoseHP, but keeps only units whose manual
        /// skill is ready. When rejection is on, only the mark count orders the candidates.
        /// </summary>
        private static void MultTargetFunManualSkill(CSMultTargetsLogic self, int specialFilter, int maxCount, double range, int rangeType, int filterAnd, int filterAgain, int skillID, bool shouldReject)
        {
            bool canSelectUnSelectable = CanSelectUnSelectable(rangeType);
            bool bBasicSelectable = canSelectUnSelectable;

            var mgr = self.mParent.mgr;
            self.mMultTargets.Clear();
            int specFilter = 0;
            int specFilter2 = 0;
            CSSkillTargetProc.TargetFilterToFilterInCellPartition(specialFilter, (int)self.mParent.AttrContainer.GetVal(52),
                out specFilter, out specFilter2);
            var curPos = self.mParent.GetCurPos();
            var numUnits = mgr.cellpartition.GetUnitInCircle(curPos.x, curPos.y, range, ref targetIDs,
                specFilter, specFilter2, filterAnd);
            CSCSkillSDesc skillSDesc = CSCGameDB.GetInstance().GetSkillSDesc(skillID);
            bool hasReject = false;
            if (shouldReject)
            {
                if (skillSDesc != null)
                {
                    hasReject = true;
                }
            }


            // 筛选目标
            var tmpSortList = new List<int>();
            for (int i = 0; i < numUnits; i++)
            {
                CSBattleUnit selected = mgr.GetUnitByID(targetIDs[i]);

                if (selected != null
                    && selected.ManualSkillCtrl.PlayerManualSkillReady()
                    && CSSkillTargetProc.TargetSelectable(selected, bBasicSelectable, canSelectUnSelectable)
                    && CSSkillTargetProc.TargetFilterAgainWithParamAttacker(self.mParent, selected, filterAgain)
                    )
                {
                    tmpSortList.Add(targetIDs[i]);
                }
            }

            tmpSortList.Sort(new Comparison<int>(delegate (int lhsa, int rhsa)
            {
                var lhs = mgr.GetUnitByID(lhsa);
                var rhs = mgr.GetUnitByID(rhsa);
                if (lhs != null && rhs != null)
                {
                    if (hasReject)
                    {

                        var l = lhs.BeSelectMarkCtrl.GetBeSelectedMarkCountBySkillID(skillID);
                        var r = rhs.BeSelectMarkCtrl.GetBeSelectedMarkCountBySkillID(skillID);

                        if (l < r) return -1;
                        if (l == r) return 0;
                        return 1;
                    }
                    return 1;
                }
                else
                {
                    return 1;
                }
            }));

            for (int i = 0; i < tmpSortList.Count; i++)
            {
                if (i >= maxCount)
                    break;
                var targetBut = mgr.GetUnitByID(tmpSortList[i]);
                self.mMultTargets.Add(targetBut);

                if (hasReject)
                {
                    targetBut.BeSelectMarkCtrl.AddBeSelectMarkCountBySkillID(skillID, 1);
                }

            }
        }

        /// <summary>
        /// Same flow as MultTargetFunLoseHP, but ranks by the raw value of attrID, highest first.
        /// It has no slot in mFuncs and is reached through wrappers such as MultTargetFunCostMax.
        /// </summary>
        private static void MultTargetFunAttrMax(CSMultTargetsLogic self, int specialFilter, int maxCount, double range, int rangeType, int filterAnd, int filterAgain, int attrID, int skillID, bool shouldReject)
        {
            bool canSelectUnSelectable = CanSelectUnSelectable(rangeType);
            bool bBasicSelectable = canSelectUnSelectable;

            var mgr = self.mParent.mgr;
            self.mMultTargets.Clear();
            int specFilter = 0;
            int specFilter2 = 0;
            CSSkillTargetProc.TargetFilterToFilterInCellPartition(specialFilter, (int)self.mParent.AttrContainer.GetVal(52),
                out specFilter, out specFilter2);
            var curPos = self.mParent.GetCurPos();
            var numUnits = mgr.cellpartition.GetUnitInCircle(curPos.x, curPos.y, range, ref targetIDs,
                specFilter, specFilter2, filterAnd);
            CSCSkillSDesc skillSDesc = CSCGameDB.GetInstance().GetSkillSDesc(skillID);
            bool hasReject = false;
            if (shouldReject)
            {
                if (skillSDesc != null)
                {
                    hasReject = true;
                }
            }


            // 筛选目标
            var tmpSortList = new List<int>();
            for (int i = 0; i < numUnits; i++)
            {
                CSBattleUnit selected = mgr.GetUnitByID(targetIDs[i]);

                if (selected != null
                    && CSSkillTargetProc.TargetSelectable(selected, bBasicSelectable, canSelectUnSelectable)
                    && CSSkillTargetProc.TargetFilterAgainWithParamAttacker(self.mParent, selected, filterAgain))
                {
                    tmpSortList.Add(targetIDs[i]);
                }
            }

            tmpSortList.Sort(new Comparison<int>(delegate (int lhsa, int rhsa)
            {
                var lhs = mgr.GetUnitByID(lhsa);
                var rhs = mgr.GetUnitByID(rhsa);
                if (lhs != null && rhs != null)
                {
                    if (hasReject)
                    {
                        var l = lhs.BeSelectMarkCtrl.GetBeSelectedMarkCountBySkillID(skillID);
                        var r = rhs.BeSelectMarkCtrl.GetBeSelectedMarkCountBySkillID(skillID);

                        if (l < r) return -1;
                        if (l == r) return 0;
                        return 1;
                    }

                    double loselhs = lhs.AttrContainer.GetVal(attrID);
                    double loserhs = rhs.AttrContainer.GetVal(attrID);

                    if (loselhs > loserhs) return -1;
                    if (loselhs == loserhs) return 0;
                    return 1;
                }
                else
                {
                    return 1;
                }
            }));

            for (int i = 0; i < tmpSortList.Count; i++)
            {
                if (i >= maxCount)
                    break;
                var targetBut = mgr.GetUnitByID(tmpSortList[i]);
                self.mMultTargets.Add(targetBut);

                if (hasReject)
                {
                    targetBut.BeSelectMarkCtrl.AddBeSelectMarkCountBySkillID(skillID, 1);
                }

            }
        }

        /// <summary>
        /// Ranks candidates by attribute 72, highest first.
        /// </summary>
        private static void MultTargetFunCostMax(CSMultTargetsLogic self, int specialFilter, int maxCount, double range, int rangeType, int filterAnd, int filterAgain, int skillID, bool shouldReject)
        {
            MultTargetFunAttrMax(self, specialFilter, maxCount, range, rangeType, filterAnd, filterAgain,
                72, skillID, shouldReject
                );
        }


        // 和其他组件一样，尽量规范一下主动方法
        internal override void Init(CSBattleObj owner)
        {
            // The cast below throws when owner is not a CSBattleUnit, so this component belongs
            // only on battle units.
            base.Init(owner);
            this.mParent = (CSBattleUnit)owner;
            this.mgr = mParent.mgr;
        }


        /// <summary>
        /// The argument order differs from the strategy delegate: sortType picks the strategy and
        /// is not passed on. After a strategy runs, the chosen ids go to Lua, where SetAIMultTarget
        /// keeps at most 14. A sort type with no strategy leaves both the list and the Lua table as
        /// they were.
        /// </summary>
        internal void ReselectMultTargets(int specialFilter, int maxCount, int sortType, double range, int rangeType, int filterAnd, int filterAgain, int skillID, bool shouldReject)
        {
            if (mFuncs.Length > sortType)
            {
                if (mFuncs[sortType] != null)
                {
                    mFuncs[sortType](this, specialFilter, maxCount, range,
                        rangeType, filterAnd, filterAgain, skillID, shouldReject);
                    mParent.LuaData.SetAIMultTarget(this.GetMultTargetsIDArray());
                }
            }

        }

        /// <summary>
        /// Returns the live list, so later selections change what callers hold; GetMultTargetsArray
        /// returns a copy instead.
        /// </summary>
        internal List<CSBattleUnit> GetMultTargets()
        {
            return this.mMultTargets;
        }

        /// <summary>
        /// Clears only the C# list; the ids last written to Lua stay in place.
        /// </summary>
        internal void ClearMultTargets()
        {
            this.mMultTargets.Clear();
        }

        public CSBattleUnit[] GetMultTargetsArray()
        {
            return this.mMultTargets.ToArray();
        }

        /// <summary>
        /// Net ids come out in the same order as mMultTargets, so the Lua table keeps the sorted
        /// order.
        /// </summary>
        public int[] GetMultTargetsIDArray()
        {
            int[] ret = new int[mMultTargets.Count];
            for (int i = 0; i < mMultTargets.Count; i++)
            {
                ret[i] = mMultTargets[i].GetNetID();
            }
            return ret;
        }
    }
}

/*
 * Supports battle units with pooled message parameters, a multi-target selector, a Lua-shared data
 * wrapper and a state controller. CSMultTargetsLogic picks up to maxCount targets with a strategy
 * chosen by sort type. It can mark chosen units per skill so that later picks favour unmarked
 * ones, and it mirrors the chosen net IDs into a Lua table. CSBUCLuaSharedData reads and writes
 * fixed-size pinned Lua tables, range-checks ids, and drops NaN values and every write after
 * DisableWrite. CSStateCtrl turns component messages into Lua state flags, stacks simple states as
 * counters, and times special states, each paired with a buff whose ID is the state plus 100.
 */
using System.Collections.Generic;

namespace CSU1CS
{
    /// <summary>
    /// Each Alloc takes an instance from a per-class static CSBUCAllocPool and assigns every field,
    /// so nothing from a previous use of the instance carries over. The same pattern is used by all
    /// the message parameter classes below.
    /// </summary>
    class CSBUCMsgParamSkillBreak
    {
        public int skillID;

        public CSBUCMsgParamSkillBreak() { }
        
        public static CSBUCMsgParamSkillBreak Alloc(int skillID)
        {
            CSBUCMsgParamSkillBreak obj = sPool.Alloc();
            obj.skillID = skillID;
            return obj;
        }

        private static CSBUCAllocPool<CSBUCMsgParamSkillBreak> sPool = new CSBUCAllocPool<CSBUCMsgParamSkillBreak>();
    }

    class CSBUCMsgParamAttrAdd
    {
        public int attrID;
        public double absVal;
        public double percentVal;

        public CSBUCMsgParamAttrAdd() { }

        public static CSBUCMsgParamAttrAdd Alloc(int attrID, double absVal, double percentVal = 0.0)
        {
            CSBUCMsgParamAttrAdd obj = sPool.Alloc();
            obj.attrID = attrID;
            obj.absVal = absVal;
            obj.percentVal = percentVal;
            return obj;
        }

        private static CSBUCAllocPool<CSBUCMsgParamAttrAdd> sPool = new CSBUCAllocPool<CSBUCMsgParamAttrAdd>();
    }

    /// <summary>
    /// The attribute-change parameter carries buff index, layer and a removal flag along with the
    /// absolute and percent values.
    /// </summary>
    class CSBUCMsgParamAttrChgTmp
    {
        public int attrID;
        public double absVal;
        public int buffIdx;
        public int layer;
        public bool isRemove;
        public double perVal;

        public CSBUCMsgParamAttrChgTmp() { }

        public static CSBUCMsgParamAttrChgTmp Alloc(int attrID, double absVal, int buffIdx, int layer, bool isRemove, double perVal = 0.0)
        {
            CSBUCMsgParamAttrChgTmp obj = sPool.Alloc();
            obj.attrID = attrID;
            obj.absVal = absVal;
            obj.buffIdx = buffIdx;
            obj.layer = layer;
            obj.isRemove = isRemove;
            obj.perVal = perVal;
            return obj;
        }

        private static CSBUCAllocPool<CSBUCMsgParamAttrChgTmp> sPool = new CSBUCAllocPool<CSBUCMsgParamAttrChgTmp>();
    }

    class CSBUCMsgParamDamageTagAdd
    {
        public int attrID;
        public double absVal;
        public double percentVal;

        public CSBUCMsgParamDamageTagAdd() { }

        public static CSBUCMsgParamDamageTagAdd Alloc(int attrID, double absVal, double percentVal = 0.0)
        {
            CSBUCMsgParamDamageTagAdd obj = sPool.Alloc();
            obj.attrID = attrID;
            obj.absVal = absVal;
            obj.percentVal = percentVal;
            return obj;
        }

        private static CSBUCAllocPool<CSBUCMsgParamDamageTagAdd> sPool = new CSBUCAllocPool<CSBUCMsgParamDamageTagAdd>();
    }

    class CSBUCMsgParamShieldAdd
    {
        public int buffIdx;
        public double val;
        public double phyDef;
        public double magicDef;

        public CSBUCMsgParamShieldAdd() { }

        public static CSBUCMsgParamShieldAdd Alloc(int buffIdx, double val, double phyDef, double magicDef)
        {
            CSBUCMsgParamShieldAdd obj = sPool.Alloc();
            obj.buffIdx = buffIdx;
            obj.val = val;
            obj.phyDef = phyDef;
            obj.magicDef = magicDef;
            return obj;
        }

        private static CSBUCAllocPool<CSBUCMsgParamShieldAdd> sPool = new CSBUCAllocPool<CSBUCMsgParamShieldAdd>();
    }

    /// <summary>
    /// Holds skill-move timing together with an optional target point, which is used only when
    /// useTargetPos is set.
    /// </summary>
    class CSBUCMsgParamSkillMove
    {
        public double duration;
        public CSPoint2D targetPos;
        public bool useTargetPos;
        public double prepareTime;
        public double fullTime;

        public CSBUCMsgParamSkillMove() { }

        public static CSBUCMsgParamSkillMove Alloc(double duration, CSPoint2D targetPos, bool useTargetPos, double prepareTime, double fullTime)
        {
            CSBUCMsgParamSkillMove obj = sPool.Alloc();
            obj.duration = duration;
            obj.targetPos = targetPos;
            obj.useTargetPos = useTargetPos;
            obj.prepareTime = prepareTime;
            obj.fullTime = fullTime;
            return obj;
        }

        private static CSBUCAllocPool<CSBUCMsgParamSkillMove> sPool = new CSBUCAllocPool<CSBUCMsgParamSkillMove>();
    }

    /// <summary>
    /// The state controller reads notRealtarget when handling the not-selectable start message.
    /// </summary>
    class CSBUCMsgParamTargetChg
    {
        public bool notRealtarget;

        public CSBUCMsgParamTargetChg() { }

        public static CSBUCMsgParamTargetChg Alloc(bool notRealtarget)
        {
            CSBUCMsgParamTargetChg obj = sPool.Alloc();
            obj.notRealtarget = notRealtarget;
            return obj;
        }

        private static CSBUCAllocPool<CSBUCMsgParamTargetChg> sPool = new CSBUCAllocPool<CSBUCMsgParamTargetChg>();
    }

    class CSBUCMsgParamSimpStateOP
    {
        public int stateID;
        public bool haveState;

        public CSBUCMsgParamSimpStateOP() { }

        public static CSBUCMsgParamSimpStateOP Alloc(int stateID, bool haveState)
        {
            CSBUCMsgParamSimpStateOP obj = sPool.Alloc();
            obj.stateID = stateID;
            obj.haveState = haveState;
            return obj;
        }

        private static CSBUCAllocPool<CSBUCMsgParamSimpStateOP> sPool = new CSBUCAllocPool<CSBUCMsgParamSimpStateOP>();
    }

    public class CSMultTargetsLogic : CSBUCBase
    {
        CSGameObjMgr mgr;
        CSBattleUnit mParent;

        List<CSBattleUnit> mMultTargets = new List<CSBattleUnit>();

        /// <summary>
        /// A scratch buffer shared by every instance. GetUnitInCircle fills it by ref, and only the
        /// first count entries it returns are read.
        /// </summary>
        static int[] targetIDs = new int[256];

        delegate void MultTargetFunc(CSMultTargetsLogic self, int specialFilter, int maxCount, double range, int rangeType, int filterAnd, int filterAgain, int skillID, bool shouldReject);
        /// <summary>
        /// Strategies are indexed by sort type: 0 normal, 1 most HP lost, 2 guide (same as normal),
        /// 3 manual-skill ready and 4 highest cost. The remaining slots are empty.
        /// </summary>
        static MultTargetFunc[] mFuncs = new MultTargetFunc[10];

        public CSMultTargetsLogic() { }

        /// <summary>
        /// Every range type except the three selectable shapes and the world range may pick units
        /// that are normally unselectable.
        /// </summary>
        static bool CanSelectUnSelectable(int rangeType)
        {
            return rangeType != TargetRangeType.DIAMOND_SELECTABLE && rangeType != TargetRangeType.RECTANGLE_SELECTABLE && rangeType != TargetRangeType.RULE_SELECTABLE
                && rangeType != TargetRangeType.WORLD;
        }

        /// <summary>
        /// Candidate selection is delegated to the parent unit's TargetLogic. The result is then
        /// filtered to units that exist, are not pre-dead, are selectable and pass filterAgain.
        /// There is no sorting or marking in this strategy.
        /// </summary>
        static void MultTargetFunNorm(CSMultTargetsLogic self, int specialFilter, int maxCount, double range, int rangeType, int filterAnd, int filterAgain, int skillID, bool shouldReject)
        {
            self.mParent.ReselectMultTargets(maxCount, range, specialFilter, rangeType);

            int[] targetIDs = self.mParent.GetMultTargets();
            bool canSelectUnSelectable = CanSelectUnSelectable(rangeType);
            bool unSelectable = canSelectUnSelectable;

            CSGameObjMgr mgr = self.mParent.mgr;
            self.mMultTargets.Clear();
            if (targetIDs != null)
            {
                int len = targetIDs.Length;
                for (int i = 0; i < len; i++)
                {
                    int id = targetIDs[i];
                    CSBattleUnit unit = mgr.GetUnitByID(id);
                    if (unit != null && !unit.LuaData.HasState(SkillStateType.PRE_DEAD) && CSSkillTargetProc.TargetSelectable(unit, unSelectable, canSelectUnSelectable)
                        && CSSkillTargetProc.TargetFilterAgainWithParamAttacker(self.mParent, unit, filterAgain))
                    {
                        self.mMultTargets.Add(unit);
                    }
                }
            }
        }

        /// <summary>
        /// Gathers units in a circle around the parent and filters them. When rejection applies,
        /// candidates are ordered by ascending selection mark for this skill; otherwise by
        /// descending missing HP (max minus current). The first maxCount are kept, and each kept
        /// unit is marked when rejecting.
        /// </summary>
        static void MultTargetFunLoseHP(CSMultTargetsLogic self, int specialFilter, int maxCount, double range, int rangeType, int filterAnd, int filterAgain, int skillID, bool shouldReject)
        {
            bool canSelectUnSelectable = CanSelectUnSelectable(rangeType);
            bool unSelectable = canSelectUnSelectable;

            CSGameObjMgr mgr = self.mParent.mgr;
            self.mMultTargets.Clear();

            int globalFilter;
            int globalCamp;
            CSSkillTargetProc.TargetFilterToFilterInCellPartition((int)specialFilter, (int)self.mParent.AttrContainer.GetVal(AttributeData.GLOBAL_CAMP), out globalFilter, out globalCamp);
            CSPoint2D cenPos = self.mParent.GetCurPos();
            int count = mgr.cellpartition.GetUnitInCircle(cenPos.x, cenPos.y, range, ref targetIDs, globalFilter, globalCamp, (int)filterAnd, false);

            CSCSkillSDesc skillData = CSCGameDB.GetInstance().GetSkillSDesc(skillID);
            bool willReject = false;
            // Rejection needs both the caller's flag and an existing skill description.
            if (shouldReject && skillData != null)
            {
                willReject = true;
            }

            List<int> sortIDList = new List<int>();

            for (int i = 0; i < count; i++)
            {
                CSBattleUnit target = mgr.GetUnitByID(targetIDs[i]);
                if (target != null && CSSkillTargetProc.TargetSelectable(target, unSelectable, canSelectUnSelectable)
                    && CSSkillTargetProc.TargetFilterAgainWithParamAttacker(self.mParent, target, filterAgain))
                {
                    sortIDList.Add(targetIDs[i]);
                }
            }

            sortIDList.Sort((a, b) =>
            {
                CSBattleUnit targetA = mgr.GetUnitByID(a);
                CSBattleUnit targetB = mgr.GetUnitByID(b);
                if (targetA != null && targetB != null)
                {
                    if (willReject)
                    {
                        int da = targetA.BeSelectMarkCtrl.GetBeSelectedMarkCountBySkillID(skillID);
                        int db = targetB.BeSelectMarkCtrl.GetBeSelectedMarkCountBySkillID(skillID);
                        if (da < db)
                        {
                            return -1;
                        }
                        else if (da == db)
                        {
                            return 0;
                        }
                        return 1;
                    }

                    double hpDeltaA = targetA.AttrContainer.GetVal(AttributeData.TUN_RE_MAX_HP) - targetA.AttrContainer.GetVal(AttributeData.TUN_RE_HP);
                    double hpDeltaB = targetB.AttrContainer.GetVal(AttributeData.TUN_RE_MAX_HP) - targetB.AttrContainer.GetVal(AttributeData.TUN_RE_HP);
                    // For example, A missing 30 HP sorts before B missing 10. List.Sort is not
                    // stable, so tied units can come out in any order.
                    if (hpDeltaA > hpDeltaB)
                    {
                        return -1;
                    }
                    else if (hpDeltaA == hpDeltaB)
                    {
                        return 0;
                    }
                    return 1;
                }
                return 1;
            });

            for (int i = 0; i < sortIDList.Count; i++)
            {
                if (i >= maxCount)
                {
                    break;
                }

                CSBattleUnit target = mgr.GetUnitByID(sortIDList[i]);
                self.mMultTargets.Add(target);
                if (willReject)
                {
                    target.BeSelectMarkCtrl.AddBeSelectMarkCountBySkillID(skillID, 1);
                }
            }
        }

        static void MultTargetFunGuide(CSMultTargetsLogic self, int specialFilter, int maxCount, double range, int rangeType, int filterAnd, int filterAgain, int skillID, bool shouldReject)
        {
            MultTargetFunNorm(self, specialFilter, maxCount, range, rangeType, filterAnd, filterAgain, skillID, shouldReject);
        }

        /// <summary>
        /// Like the missing-HP strategy, but each candidate's ManualSkillCtrl must report a ready
        /// player manual skill. Ordering by selection mark happens only when rejection applies.
        /// </summary>
        static void MultTargetFunManualSkill(CSMultTargetsLogic self, int specialFilter, int maxCount, double range, int rangeType, int filterAnd, int filterAgain, int skillID, bool shouldReject)
        {
            bool canSelectUnSelectable = CanSelectUnSelectable(rangeType);
            bool unSelectable = canSelectUnSelectable;

            CSGameObjMgr mgr = self.mParent.mgr;
            self.mMultTargets.Clear();

            int globalFilter;
            int globalCamp;
            CSSkillTargetProc.TargetFilterToFilterInCellPartition((int)specialFilter, (int)self.mParent.AttrContainer.GetVal(AttributeData.GLOBAL_CAMP), out globalFilter, out globalCamp);
            CSPoint2D cenPos = self.mParent.GetCurPos();
            int count = mgr.cellpartition.GetUnitInCircle(cenPos.x, cenPos.y, range, ref targetIDs, globalFilter, globalCamp, (int)filterAnd, false);

            CSCSkillSDesc skillData = CSCGameDB.GetInstance().GetSkillSDesc(skillID);
            bool willReject = false;
            if (shouldReject && skillData != null)
            {
                willReject = true;
            }

            List<int> sortIDList = new List<int>();

            for (int i = 0; i < count; i++)
            {
                CSBattleUnit target = mgr.GetUnitByID(targetIDs[i]);
                if (target != null && target.ManualSkillCtrl.PlayerManualSkillReady() && CSSkillTargetProc.TargetSelectable(target, unSelectable, canSelectUnSelectable)
                    && CSSkillTargetProc.TargetFilterAgainWithParamAttacker(self.mParent, target, filterAgain))
                {
                    sortIDList.Add(targetIDs[i]);
                }
            }

            sortIDList.Sort((a, b) =>
            {
                CSBattleUnit targetA = mgr.GetUnitByID(a);
                CSBattleUnit targetB = mgr.GetUnitByID(b);
                if (targetA != null && targetB != null && willReject)
                {
                    int da = targetA.BeSelectMarkCtrl.GetBeSelectedMarkCountBySkillID(skillID);
                    int db = targetB.BeSelectMarkCtrl.GetBeSelectedMarkCountBySkillID(skillID);
                    if (da < db)
                    {
                        return -1;
                    }
                    else if (da == db)
                    {
                        return 0;
                    }
                    return 1;
                }
                return 1;
            });

            for (int i = 0; i < sortIDList.Count; i++)
            {
                if (i >= maxCount)
                {
                    break;
                }

                CSBattleUnit target = mgr.GetUnitByID(sortIDList[i]);
                self.mMultTargets.Add(target);
                if (willReject)
                {
                    target.BeSelectMarkCtrl.AddBeSelectMarkCountBySkillID(skillID, 1);
                }
            }
        }

        /// <summary>
        /// Orders by descending value of attrID, or by ascending mark count when rejecting. It
        /// takes an extra attrID parameter, so it is reached through wrappers rather than the
        /// table.
        /// </summary>
        static void MultTargetFunAttrMax(CSMultTargetsLogic self, int specialFilter, int maxCount, double range, int rangeType, int filterAnd, int filterAgain, int attrID, int skillID, bool shouldReject)
        {
            bool canSelectUnSelectable = CanSelectUnSelectable(rangeType);
            bool unSelectable = canSelectUnSelectable;

            CSGameObjMgr mgr = self.mParent.mgr;
            self.mMultTargets.Clear();

            int globalFilter;
            int globalCamp;
            CSSkillTargetProc.TargetFilterToFilterInCellPartition((int)specialFilter, (int)self.mParent.AttrContainer.GetVal(AttributeData.GLOBAL_CAMP), out globalFilter, out globalCamp);
            CSPoint2D cenPos = self.mParent.GetCurPos();
            int count = mgr.cellpartition.GetUnitInCircle(cenPos.x, cenPos.y, range, ref targetIDs, globalFilter, globalCamp, (int)filterAnd, false);

            CSCSkillSDesc skillData = CSCGameDB.GetInstance().GetSkillSDesc(skillID);
            bool willReject = false;
            if (shouldReject && skillData != null)
            {
                willReject = true;
            }

            List<int> sortIDList = new List<int>();

            for (int i = 0; i < count; i++)
            {
                CSBattleUnit target = mgr.GetUnitByID(targetIDs[i]);
                if (target != null && CSSkillTargetProc.TargetSelectable(target, unSelectable, canSelectUnSelectable)
                    && CSSkillTargetProc.TargetFilterAgainWithParamAttacker(self.mParent, target, filterAgain))
                {
                    sortIDList.Add(targetIDs[i]);
                }
            }

            sortIDList.Sort((a, b) =>
            {
                CSBattleUnit targetA = mgr.GetUnitByID(a);
                CSBattleUnit targetB = mgr.GetUnitByID(b);
                if (targetA != null && targetB != null)
                {
                    if (willReject)
                    {
                        int da = targetA.BeSelectMarkCtrl.GetBeSelectedMarkCountBySkillID(skillID);
                        int db = targetB.BeSelectMarkCtrl.GetBeSelectedMarkCountBySkillID(skillID);
                        if (da < db)
                        {
                            return -1;
                        }
                        else if (da == db)
                        {
                            return 0;
                        }
                        return 1;
                    }

                    double valA = targetA.AttrContainer.GetVal(attrID);
                    double valB = targetB.AttrContainer.GetVal(attrID);
                    if (valA > valB)
                    {
                        return -1;
                    }
                    else if (valA == valB)
                    {
                        return 0;
                    }
                    return 1;
                }
                return 1;
            });

            for (int i = 0; i < sortIDList.Count; i++)
            {
                if (i >= maxCount)
                {
                    break;
                }

                CSBattleUnit target = mgr.GetUnitByID(sortIDList[i]);
                self.mMultTargets.Add(target);
                if (willReject)
                {
                    target.BeSelectMarkCtrl.AddBeSelectMarkCountBySkillID(skillID, 1);
                }
            }
        }

        /// <summary>
        /// Highest-cost selection is the attribute-max strategy applied to the max-cost attribute.
        /// </summary>
        static void MultTargetFunCostMax(CSMultTargetsLogic self, int specialFilter, int maxCount, double range, int rangeType, int filterAnd, int filterAgain, int skillID, bool shouldReject)
        {
            MultTargetFunAttrMax(self, specialFilter, maxCount, range, rangeType, filterAnd, filterAgain, AttributeData.TUN_RE_MAX_COST, skillID, shouldReject);
        }

        /// <summary>
        /// The owner must be a CSBattleUnit; the cast throws otherwise.
        /// </summary>
        internal override void Init(CSBattleObj owner)
        {
            base.Init(owner);
            mParent = (CSBattleUnit)owner;
            mgr = mParent.mgr;
        }

        /// <summary>
        /// When the sort type has no strategy, the previous list and the Lua table stay as they
        /// were. After a run, the new IDs are mirrored to Lua, and SetAIMultTarget keeps at most 14
        /// of them.
        /// </summary>
        internal void ReselectMultTargets(int specialFilter, int maxCount, int sortType, double range, int rangeType, int filterAnd, int filterAgain, int skillID, bool shouldReject)
        {
            if (mFuncs.Length > sortType && mFuncs[sortType] != null)
            {
                mFuncs[sortType](this, specialFilter, maxCount, range, rangeType, filterAnd, filterAgain, skillID, shouldReject);
                mParent.LuaData.SetAIMultTarget(GetMultTargetsIDArray());
            }
        }

        /// <summary>
        /// Returns the live list, which the next reselection clears and refills.
        /// </summary>
        internal List<CSBattleUnit> GetMultTargets()
        {
            return mMultTargets;
        }

        internal void ClearMultTargets()
        {
            mMultTargets.Clear();
        }

        public CSBattleUnit[] GetMultTargetsArray()
        {
            return mMultTargets.ToArray();
        }

        public int[] GetMultTargetsIDArray()
        {
            int[] ret = new int[mMultTargets.Count];
            for (int i = 0; i < mMultTargets.Count; i++)
            {
                ret[i] = mMultTargets[i].GetNetID();
            }
            return ret;
        }

        static CSMultTargetsLogic()
        {
            mFuncs[0] = MultTargetFunNorm;
            mFuncs[1] = MultTargetFunLoseHP;
            mFuncs[2] = MultTargetFunGuide;
            mFuncs[3] = MultTargetFunManualSkill;
            mFuncs[4] = MultTargetFunCostMax;
        }
    }

    /// <summary>
    /// Each pinned table has a fixed slot count and a Lua table index. Setters ignore out-of-range
    /// ids and, once DisableWrite has run, every write; getters keep reading after the lock.
    /// </summary>
    public class CSBUCLuaSharedData
    {
        LuaSafePinTB mArrUnitAttrs;
        LuaSafePinTB mArrUnitStates;
        LuaSafePinTB mArrUnitSimpleStates;
        LuaSafePinTB mArrUnitSpecialStates;
        LuaSafePinTB mArrUnitPosStates;
        LuaSafePinTB mMovementData;
        LuaSafePinTB mTargetProcData;
        LuaSafePinTB mCurBuffData;
        LuaSafePinTB mBuffAddData;
        LuaSafePinTB mSkillInstPoolData;
        LuaSafePinTB mCSharpEventQueue;
        LuaSafePinTB mMultTargetProcData;
        LuaSafePinTB mArrDamageTag;  //伤害标签列表

        bool mDisableWrite;

        public CSBUCLuaSharedData() { }

        /// <summary>
        /// Creates all pinned tables and clears the write lock, so it must run before any other
        /// member is used.
        /// </summary>
        public void InitPinLuaTable()
        {
            mDisableWrite = false;
            mArrUnitAttrs = new LuaSafePinTB(241, CSBattleLuaTableIdx.CSBUC_DATA_ARR_UNIT_ATTRS);
            mArrDamageTag = new LuaSafePinTB(226, CSBattleLuaTableIdx.ATTR_DAMAGE_TAG);
            mArrUnitStates = new LuaSafePinTB(5, CSBattleLuaTableIdx.CSBUC_DATA_ARR_UNIT_STATES);
            mArrUnitSimpleStates = new LuaSafePinTB(26, CSBattleLuaTableIdx.CSBUC_DATA_ARR_UNIT_SIMPLE_STATES);
            mArrUnitSpecialStates = new LuaSafePinTB(6, CSBattleLuaTableIdx.CSBUC_DATA_ARR_UNIT_SPECIAL_STATES);
            mArrUnitPosStates = new LuaSafePinTB(4, CSBattleLuaTableIdx.CSBUC_DATA_ARR_UNIT_POS_STATES);
            mMovementData = new LuaSafePinTB(5, CSBattleLuaTableIdx.CSBUC_DATA_MOVEMENT);
            mTargetProcData = new LuaSafePinTB(1, CSBattleLuaTableIdx.CSBUC_DATA_TARGET_PROC);
            mMultTargetProcData = new LuaSafePinTB(15, CSBattleLuaTableIdx.CSBUC_DATA_MULT_TARGET_PROC);
            // Layout: slot 1 holds the buff count, and buff i (1 to 16) uses slot 2i for its ID
            // and slot 2i+1 for its layer, giving 33 slots.
            mCurBuffData = new LuaSafePinTB(16 * 2 + 1, CSBattleLuaTableIdx.CSBUC_DATA_CUR_BUFF);
            mSkillInstPoolData = new LuaSafePinTB(1, CSBattleLuaTableIdx.CSBUC_DATA_SKILL_INST_POOL);
            mCSharpEventQueue = new LuaSafePinTB(100000, CSBattleLuaTableIdx.CSE_EVENT_QUEUE);
        }

        /// <summary>
        /// Only the attribute, event queue and current-buff tables are created for a spell field.
        /// Of the members here, only SyncFromCSharp checks whether the movement table exists.
        /// </summary>
        public void InitPinLuaTableForSpellField()
        {
            mDisableWrite = false;
            mArrUnitAttrs = new LuaSafePinTB(241, CSBattleLuaTableIdx.CSBUC_DATA_ARR_UNIT_ATTRS);
            mCSharpEventQueue = new LuaSafePinTB(100000, CSBattleLuaTableIdx.CSE_EVENT_QUEUE);
            mCurBuffData = new LuaSafePinTB(16 * 2 + 1, CSBattleLuaTableIdx.CSBUC_DATA_CUR_BUFF);
        }

        /// <summary>
        /// The lock stays on until InitPinLuaTable or InitPinLuaTableForSpellField runs again.
        /// </summary>
        public void DisableWrite()
        {
            mDisableWrite = true;
        }

        public LuaSafePinTB GetCSharpEventQueue()
        {
            return mCSharpEventQueue;
        }

        /// <summary>
        /// Ids outside 1 to 242 read as 0.0 rather than failing.
        /// </summary>
        public double GetUnitAttr(int id)
        {
            if (id < 1 || id > 242)
            {
                return 0.0;
            }
            return mArrUnitAttrs.GetDouble(id);
        }

        public double GetUnitDamageTag(int id)
        {
            if (id < 1 || id > 227)
            {
                return 0.0;
            }
            return mArrDamageTag.GetDouble(id);
        }

        public int GetPlayerIdx()
        {
            return (int)GetUnitAttr(AttributeData.PLAYER_IDX);
        }

        public double GetUnitAttrMax(int id)
        {
            return 0.0;
        }

        public int GetUnitPosStates(int id)
        {
            int state = mArrUnitPosStates.GetInt(id);
            return mArrUnitPosStates.GetInt(id);
        }

        /// <summary>
        /// A NaN value is discarded, so the previous value stays in the table.
        /// </summary>
        public void SetUnitAttr(int id, double val)
        {
            if (id < 1 || id > 242 || double.IsNaN(val) || mDisableWrite)
            {
                return;
            }
            mArrUnitAttrs.SetDouble(id, val);
        }

        public void SetUnitDamageTag(int id, double val)
        {
            if (id < 1 || id > 227 || double.IsNaN(val) || mDisableWrite)
            {
                return;
            }
            mArrDamageTag.SetDouble(id, val);
        }

        /// <summary>
        /// State ids 1 to 5 are valid, and any positive stored value counts as set.
        /// </summary>
        public bool HasState(int id)
        {
            if (id <= 0 || id >= 6)
            {
                return false;
            }
            return mArrUnitStates.GetInt(id) > 0;
        }

        public void UnitStateSet(int id)
        {
            if (id <= 0 || id >= 6 || mDisableWrite)
            {
                return;
            }
            mArrUnitStates.SetInt(id, 1);
        }

        public void UnitStateRemove(int id)
        {
            if (id <= 0 || id >= 6 || mDisableWrite)
            {
                return;
            }
            mArrUnitStates.SetInt(id, 0);
        }

        /// <summary>
        /// Simple states are layer counters for ids 1 to 25; a state is present while its counter
        /// is above zero.
        /// </summary>
        public bool HasSimpleState(int id)
        {
            if (id <= 0 || id >= 26)
            {
                return false;
            }
            return mArrUnitSimpleStates.GetInt(id) > 0;
        }

        public int SimpleStateGet(int id)
        {
            if (id <= 0 || id >= 26)
            {
                return 0;
            }
            return mArrUnitSimpleStates.GetInt(id);
        }

        public void SimpleStateSet(int id, int val)
        {
            if (id <= 0 || id >= 26 || mDisableWrite)
            {
                return;
            }
            mArrUnitSimpleStates.SetInt(id, val);
        }

        public void SpecialStateSet(int id)
        {
            // Special-state ids are accepted from 1 to 5.
            if (id < 1 || id >= 6 || mDisableWrite)
            {
                return;
            }
            mArrUnitSpecialStates.SetInt(id, 1);
        }

        public void SpecialStateRemove(int id)
        {
            if (id < 1 || id >= 6 || mDisableWrite)
            {
                return;
            }
            mArrUnitSpecialStates.SetInt(id, 0);
        }

        /// <summary>
        /// Writes position, direction and move mode in one call. SyncFromCSharp writes only
        /// position and direction.
        /// </summary>
        public void SetMovementData(double posX, double posY, double dirX, double dirY, int movemode)
        {
            if (mDisableWrite)
            {
                return;
            }
            mMovementData.SetDouble(SkillMoveParam.POS_X, posX);
            mMovementData.SetDouble(SkillMoveParam.POS_Y, posY);
            mMovementData.SetDouble(SkillMoveParam.DIR_X, dirX);
            mMovementData.SetDouble(SkillMoveParam.DIR_Y, dirY);
            mMovementData.SetInt(SkillMoveParam.MOVE_MODE_INFO, movemode);
        }
        
        public void SetShareValue(int idx, double val)
        {
            if (mDisableWrite)
            {
                return;
            }
            mSkillInstPoolData.SetDouble(idx, val);
        }

        public int GetUnitMoveMode()
        {
            return mMovementData.GetInt(SkillMoveParam.MOVE_MODE_INFO);
        }

        public void SetUnitMoveMode(int newMode)
        {
            if (mDisableWrite)
            {
                return;
            }
            mMovementData.SetInt(SkillMoveParam.MOVE_MODE_INFO, newMode);
        }

        public void SyncFromCSharp(double posX, double posY, double dirX, double dirY, int targetID)
        {
            if (mDisableWrite)
            {
                return;
            }
            if (mMovementData != null)
            {
                mMovementData.SetDouble(SkillMoveParam.POS_X, posX);
                mMovementData.SetDouble(SkillMoveParam.POS_Y, posY);
                mMovementData.SetDouble(SkillMoveParam.DIR_X, dirX);
                mMovementData.SetDouble(SkillMoveParam.DIR_Y, dirY);
            }
        }

        /// <summary>
        /// Removal swaps in the last entry. For example, with A,B,C and count 3, removing A copies
        /// C's ID and layer into A's slots, zeroes C's slots and sets the count to 2, leaving C,B.
        /// The scan stops at the count, so an absent buff changes nothing.
        /// </summary>
        public void RemoveBuff(int buffID)
        {
            if (mDisableWrite)
            {
                return;
            }

            int pos = mCurBuffData.GetInt(1);
            for (int i = 1; i <= 16; i++)
            {
                if (i > pos)
                {
                    return;
                }
                if (mCurBuffData.GetInt(i * 2) == buffID)
                {
                    mCurBuffData.SetInt(i * 2, mCurBuffData.GetInt(pos * 2));
                    mCurBuffData.SetInt(i * 2 + 1, mCurBuffData.GetInt(pos * 2 + 1));
                    mCurBuffData.SetInt(pos * 2, 0);
                    mCurBuffData.SetInt(pos * 2 + 1, 0);
                    pos--;
                    mCurBuffData.SetInt(1, pos);
                    return;
                }
            }
        }

        /// <summary>
        /// Updates the layer if the buff is listed, otherwise appends it at count+1. Reaching an
        /// index past the count means the buff was not found. Returns false only when writing is
        /// locked or all 16 entries hold other buffs.
        /// </summary>
        public bool ModifyBuffLayer(int buffID, int newlayer)
        {
            if (mDisableWrite)
            {
                return false;
            }

            int pos = mCurBuffData.GetInt(1);
            for (int i = 1; i <= 16; i++)
            {
                if (i > pos)
                {
                    pos++;
                    mCurBuffData.SetInt(1, pos);
                    mCurBuffData.SetInt(pos * 2, buffID);
                    mCurBuffData.SetInt(pos * 2 + 1, newlayer);
                    return true;
                }
                else if (mCurBuffData.GetInt(i * 2) == buffID)
                {
                    mCurBuffData.SetInt(i * 2 + 1, newlayer);
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Writes the count and then up to 14 net IDs. Slots beyond the new count are not cleared,
        /// so readers must rely on the count.
        /// </summary>
        public void SetAIMultTarget(int[] targets)
        {
            if (mDisableWrite)
            {
                return;
            }

            int len = targets.Length;
            if (len > 14)
            {
                len = 14;
            }
            mMultTargetProcData.SetInt(MultTargetProcParams.MAX_RETURN_COUNT, len);
            for (int i = 0; i < len; i++)
            {
                mMultTargetProcData.SetInt(MultTargetProcParams.FIRST_RETURN_NETID + i, targets[i]);
            }
        }
    }

    public class CSStateCtrl : CSBUCBase
    {
        /// <summary>
        /// Per special state: the level that set it, its remaining time, and its data values, with
        /// data1 stored at index 0.
        /// </summary>
        public class SpecialStateData
        {
            public int id;
            public int level;
            public double timer;
            public List<int> data = new List<int>();
        }

        CSBUCLuaSharedData mLuaData;

        /// <summary>
        /// Expired keys are collected here first, because removing from the dictionary while
        /// enumerating it would throw.
        /// </summary>
        List<int> _tmpRmArray = new List<int>();

        Dictionary<int, SpecialStateData> specialStateDatas = new Dictionary<int, SpecialStateData>();

        public CSStateCtrl() { }

        internal override void Init(CSBattleObj owner)
        {
            base.Init(owner);
            mLuaData = owner.LuaData;
        }

        /// <summary>
        /// Counts each special-state timer down by delta. States at or below zero are dropped from
        /// the dictionary and their Lua flag is cleared.
        /// </summary>
        internal override void Update(double delta)
        {
            base.Update(delta);
            _tmpRmArray.Clear();
            foreach (KeyValuePair<int, SpecialStateData> kv in specialStateDatas)
            {
                kv.Value.timer -= delta;
                if (kv.Value.timer <= 0)
                {
                    _tmpRmArray.Add(kv.Key);
                }
            }

            for (int i = 0; i < _tmpRmArray.Count; i++)
            {
                specialStateDatas.Remove(_tmpRmArray[i]);
                mLuaData.SpecialStateRemove(_tmpRmArray[i]);
            }
        }

        void SetState(int state, double time)
        {
            mLuaData.UnitStateSet(state);
        }

        void RemoveState(int state)
        {
            mLuaData.UnitStateRemove(state);
        }

        public bool HasState(int state)
        {
            return mLuaData.HasState(state);
        }

        void ClearSimpleState()
        {
        }

        /// <summary>
        /// Maps component messages to Lua state flags. Stun start also clears silence; logic death
        /// sets pre-dead and clears silence and stun; real death clears silence and sets real-dead;
        /// revive clears real-dead.
        /// </summary>
        internal override void OnMessage(int msg, object param)
        {
            switch (msg)
            {
            case CSBICMessage.INVINCIBLE_START:
                SetSimpleState(SimpleState.INVINCIBLE);
                break;
            case CSBICMessage.INVINCIBLE_END:
                RemoveSimpleState(SimpleState.INVINCIBLE);
                break;
            case CSBICMessage.STUN_START:
                SetState(SkillStateType.STUN, -1.0);
                RemoveState(SkillStateType.SILENCE);
                break;
            case CSBICMessage.STUN_END:
                RemoveState(SkillStateType.STUN);
                break;
            case CSBICMessage.SILENCE_START:
                SetState(SkillStateType.SILENCE, -1.0);
                break;
            case CSBICMessage.SLU_START:
                SetState(SkillStateType.SILENCE, -1.0);
                break;
            case CSBICMessage.LOGIC_DIE:
                SetState(SkillStateType.PRE_DEAD, -1.0);
                RemoveState(SkillStateType.SILENCE);
                RemoveState(SkillStateType.STUN);
                ClearSimpleState();
                break;
            case CSBICMessage.SLU_END:
                RemoveState(SkillStateType.SILENCE);
                break;
            case CSBICMessage.NOT_SELECTABLE_START:
                // This message requires a CSBUCMsgParamTargetChg parameter and an owner that is a
                // CSBattleUnit. The not-targetable state and its trigger fire only on the first
                // real request, while the unselectable trigger fires on every message.
                CSBUCMsgParamTargetChg startParam = (CSBUCMsgParamTargetChg)param;
                if (!HasState(SkillStateType.NOTARGETTING) && !startParam.notRealtarget)
                {
                    SetState(SkillStateType.NOTARGETTING, -1.0);
                    ((CSBattleUnit)owner).SkillInstPool.NoticeTriggerSkill(CSSkill.ACTIVE_TYPE_NOT_TARGETABLE);
                }
                ((CSBattleUnit)owner).SkillInstPool.NoticeTriggerSkill(CSSkill.ACTIVE_TYPE_UNSELECTABLE);
                break;
            case CSBICMessage.REALDIE_START:
                RemoveState(SkillStateType.SILENCE);
                SetState(SkillStateType.REAL_DEAD, -1.0);
                break;
            case CSBICMessage.REVIVED:
                RemoveState(SkillStateType.REAL_DEAD);
                break;
            case CSBICMessage.HIDE_START:
                SetState(SkillStateType.SILENCE, -1.0);
                break;
            case CSBICMessage.HIDE_END:
                SetState(SkillStateType.SILENCE, -1.0);
                break;
            default:
                break;
            }
        }

        //可以多个buff叠加的bool状态
        public void SetSimpleState(int stateID)
        {
            int n = mLuaData.SimpleStateGet(stateID);
            mLuaData.SimpleStateSet(stateID, n + 1);
            owner.SendMsg(CSBICMessage.SIMPLE_STATE_OP, CSBUCMsgParamSimpStateOP.Alloc(stateID, true));
            owner.EventQueue.LuaCSEID_SIMPLE_STATE_OP(stateID, LuaCSEID.SIMPLE_STATE_REFRESH, n + 1);
        }

        //removeAll是所有层都消除的话传true
        public void RemoveSimpleState(int stateID, bool removeAll = false)
        {
            int n = mLuaData.SimpleStateGet(stateID);
            if (removeAll)
            {
                mLuaData.SimpleStateSet(stateID, 0);
            }
            else if (n > 0)
            {
                mLuaData.SimpleStateSet(stateID, n - 1);
            }
            if (!HasSimpleState(stateID))
            {
                owner.SendMsg(CSBICMessage.SIMPLE_STATE_OP, CSBUCMsgParamSimpStateOP.Alloc(stateID, false));
            }
            owner.EventQueue.LuaCSEID_SIMPLE_STATE_OP(stateID, LuaCSEID.SIMPLE_STATE_REMOVE, 0);
        }

        public bool HasSimpleState(int stateID)
        {
            return mLuaData.HasSimpleState(stateID);
        }

        /// <summary>
        /// Special state 3, for example, is paired with buff 103.
        /// </summary>
        public static int SpecialStateID2SpecialStateBuff(int state)
        {
            return state + 100;
        }

        /// <summary>
        /// idx is 1-based; an unknown state or an out-of-range index gives 0.
        /// </summary>
        public int GetSpecialStateData(int state, int idx)
        {
            if (specialStateDatas.ContainsKey(state) && idx > 0 && idx <= specialStateDatas[state].data.Count)
            {
                return specialStateDatas[state].data[idx - 1];
            }
            return 0;
        }

        //目前只支持等级高的技能，覆盖等级低的技能，不支持相同等级叠加时间
        public void TriggerSpecialState(int state, double time, CSBattleObj caster, int level, int data1)
        {
            if (caster == null)
            {
                return;
            }
            mLuaData.SpecialStateSet(state);
            if (!specialStateDatas.ContainsKey(state))
            {
                SpecialStateData sd = new SpecialStateData();
                sd.id = state;
                sd.data.Add(data1);
                sd.level = level;
                sd.timer = time;
                specialStateDatas.Add(state, sd);
                owner.BuffCtrl.AddBuff(SpecialStateID2SpecialStateBuff(state), time, caster, caster.netID, -1, 1, 0, 0);
            }
            else if (level > specialStateDatas[state].level)
            {
                specialStateDatas[state].level = level;
                specialStateDatas[state].data[0] = data1;
                specialStateDatas[state].timer = time;
                int buffid = SpecialStateID2SpecialStateBuff(state);
                owner.BuffCtrl.RemoveBuff(buffid, 1);
                owner.BuffCtrl.AddBuff(SpecialStateID2SpecialStateBuff(state), time, caster, caster.netID, -1, 1, 0, 0);
            }
        }
    }
}

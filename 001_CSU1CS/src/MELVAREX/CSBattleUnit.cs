/*
 * Models one battle unit and two helpers that work on battle objects. CSBattleUnit builds its
 * components in the constructor, keeps targeting and filter fields, and mirrors many values
 * through the Lua-shared attribute table. Each frame, OnUpdate eases speed toward the maximum
 * speed attribute, derives the real velocity from the position change, and decays per-selector
 * selection marks every 0.2 seconds. CSSpellfield is an area object fixed at its spawn point and
 * tied to an owner. It does nothing until Lua supplies its net ID; it then applies its queued
 * buffs once and counts down its lifetime. CSBuffMapCalc swaps a buff ID for a replacement by
 * testing the condition entries of that buff's map description in order.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using System.Timers;

namespace CSU1CS
{
    /// <summary>
    /// 单位「基类」。
    /// 继承自CSBattleObj。
    /// 派生类以外的类，定义本类的变量只是为了C#方便访问。
    /// </summary>

    public class CSBattleUnit : CSBattleObj
    {
        /// <summary>
        /// Aliases of the shared CSConst message IDs, so unit code can refer to them through the
        /// class.
        /// </summary>
        public const int CSBUC_MSG_DEAD = CSConst.CSBUMSG_UNIT_DEAD;
        public const int CSBUC_MSG_DATA_CHG = CSConst.CSBUMSG_ATTR_CHG;
        public const int CSBUC_MSG_SKILL_MOVE_INFO = CSConst.CSBUMSG_SKILL_MOVE;
        public const int CSBUC_MSG_SIMPSTATE_OP = CSConst.CSBUMSG_SIMPLE_STATE_OP;
        public const int CSBUC_MSG_POS_MOVING_EVT = CSConst.CSBUMSG_MOVE_TO_POS_END;
        public int teamIdx;
        /// <summary>
        /// The setter runs mgr.AddUnitToChessBoard on every assignment, even when the value does
        /// not change, so assigning has a side effect beyond storing the index.
        /// </summary>
        public int chessBoardIdx { get { return _chessBoardIdx; } set { _chessBoardIdx = value; mgr.AddUnitToChessBoard(this); } }
        protected int _chessBoardIdx = 0;

        public double bornX;
        public double bornY;

        public int targetSortingMethod { get; set; }

        public int targetSortingMethodParam { get; set; }

        public int targetFilter;
        public int targetTeamFilter;
        public int moveBlockFilter;
        public int unitFilter;  // 这个Unit的属性。

        /// <summary>
        /// BeSelect increments this and DisSelect decrements it. No clamp is applied, so unmatched
        /// DisSelect calls can drive it below zero.
        /// </summary>
        public int beSelectedTime;

        // can not exceed "max" be selected.
        public int beSelectedMax;

        // key:选择者的resID（由技能、光环等带来）
        // value:该选择者的选择数量
        protected Dictionary<int, int> beSelectedMark;

        public double wanderRadiusFactor { get; set; }  // =1， 0：就是没有wander功能。
        public double wanderTick { get; set; }  // =1

        public double wanderDirFactor { get; set; }

        const double AUTO_REMOVE_MARK_TICK = 0.2;  // 每0.2秒进行一次移除次数减1
        /// <summary>
        /// Accumulates frame time in OnUpdate and resets to 0 once it passes AUTO_REMOVE_MARK_TICK.
        /// </summary>
        double autoRemoveMarkTimer = 0;

        public int unitType { get; protected set; }

        public int updateCollideFilter { get; protected set; }

        public int beSelectTime { get; set; }

        /// <summary>
        /// Velocity measured as (pos - lastPos) / delta in OnUpdate. CalcSkillMoveTargetPos uses it
        /// to predict where a target will be.
        /// </summary>
        public CSPoint2D realSpeed { get; private set; }

        public bool isFightUnit { get; protected set; }

        public bool wanderWhenReachTarget { get; protected set; }

        public bool moveToTeamFrontIncludeBuilding { get; protected set; }  // 在没有目标的情况下，是否需要去计算所属方的建筑的位置

        public bool isBuilding { get; protected set; }

        // 0：从AttributeGroup中获得范围。1：直接获得CSBattleUnit.mCurSkillRange
        public int skillRangeType { get; protected set; }

        /// <summary>
        /// Once SetSkilMoveTargetPos sets this, CalcSkillMoveTargetPos keeps returning early and
        /// stops recomputing. Nothing in this class clears it again.
        /// </summary>
        public bool useSkillMoveTargetPosFromLua;

        public bool IsActive;

        public double followSaveDis;

        public CSPoint2D skillMoveTargetPos;

        public CSPoint2D posMoveTargetPos;

        public CSPoint2D teleportTargetPos;

        public int targetHitType;  // 0:陆地，1:陆地和飞行，2:只有飞行

        /// <summary>
        /// Queues the rotate event for Lua before storing the new direction on Movement. isSmooth
        /// is passed through unchanged.
        /// </summary>
        public void setCurDir(double x, double y, int isSmooth = 1)
        {
            EventQueue.LuaCSEID_ROTATE(x, y, isSmooth);
            Movement.curDir = new CSPoint2D(x, y);
        }

        /// <summary>
        /// Does nothing unless resID is 10000. Otherwise it takes the skill description as modified
        /// for this unit's player and resolves a target unit and point from that description's
        /// filters and targeting parameters. It then starts the skill on SkillInstPool.
        /// </summary>
        public void CastCommanderSkill(int skillID)
        {
            if (resID != 10000)
            {
                return;
            }
            CSPoint2D targetPoint = new CSPoint2D();
            CSPoint2D refPoint = new CSPoint2D();
            CSCSkillSDesc desc = this.mgr.GetSkillSDescFromPlayerDBModifier(playerIdx, skillID);


            CSBattleUnit target = CSSkillTargetProc.GetBaseTargetAndPoint(
                desc.target_filter, desc.target_filter_and, desc.target_filter2,
                desc.targeting_method, this,
                desc.targeting_method_param1, desc.targeting_method_param2, desc.targeting_method_param3, desc.targeting_method_param4,
                skillID,
                ref targetPoint, ref refPoint);

            this.SkillInstPool.BeginSkill(skillID, target, targetPoint);
        }

        public void Recover()
        {
            // Raw Lua attribute ids: attribute 1 is copied from attribute 4, and attributes 2 and
            // 3 are zeroed. The writes are dropped if writing has been disabled by Clear.
            LuaData.SetUnitAttr(1, LuaData.GetUnitAttr(4));
            LuaData.SetUnitAttr(2, 0);
            LuaData.SetUnitAttr(3, 0);
        }

        internal void Sucide(int suicideReason, int deadEffectID, int skillID)
        {
            // the same as CS_SKILL_EVENT_SUICIDE
            EventQueue.LuaUnitSuicide(suicideReason, deadEffectID, skillID);
        }

        /// <summary>
        /// Current speed. OnUpdate moves it toward the maximum speed attribute.
        /// </summary>
        public double speed { get; protected set; }



        /// <summary>
        /// Components are added before the SetVal and SetLevel calls because those calls forward to
        /// compDataUtil. Movement.Init comes after them. beSelectedMax is only set when the unit
        /// has an attribute description. The heal limit falls back to 10 when cure_limits is not
        /// positive.
        /// </summary>
        public CSBattleUnit(int netID, CSPoint2D pos, double speed, int teamIdx, double skillRange, double radius, double blockRadius, double visionRange,
            CSGameObjMgr mgr, bool isBuilding, int targetFilter, int unitFilter,
            bool isFightUnit, bool wanderReachtarget,
            bool moveToTeamFrontCalcteamBuilding, int unitType, int updateCollideFilter,
            double followSaveDis, int resID, int targetTeamFilter, int randSeed, int level, int playerIdx)
            : base(mgr)
        {
            // The generator is created with seed 0 and then reseeded, so only randSeed determines
            // the sequence.
            csRamdom = new CSRandom(0);
            csRamdom.SetSeed(randSeed);

            var unitDesc = CSCGameDB.GetInstance().GetUnitSDesc(resID);
            var unitAttrDesc = CSCGameDB.GetInstance().GetUnitAttrDesc(resID);

            this.netID = netID;
            this.resID = resID;
            this.playerIdx = playerIdx;
            this.teamIdx = teamIdx;
            this.mgr = mgr;
            this.bornX = pos.x;
            this.bornY = pos.y;


            TargetLogic = AddComp<CSBUCTargetLogic>();

            compDataUtil = AddComp<CSBUCDataUtil>();
            SummonCtrl = AddComp<CSBUCSummonCtrl>();

            // AI stays null for units whose description has use_csharp <= 0, so callers of AI must
            // allow for that.
            if (unitDesc.use_csharp > 0)
            {
                AI = AddComp<CSAI>();
            }

            AttrContainer = AddComp<CSAttrContainer>();
            DamageTagContainer = AddComp<CSDamageTagContainer>();
            BuffCtrl = AddComp<CSBuffCtrl>();
            SkillInstPool = AddComp<CSSkillInstPool>();
            StateCtrl = AddComp<CSStateCtrl>();
            ManualSkillCtrl = AddComp<CSBUCManualSkillCtrl>();
            BeSelectMarkCtrl = AddComp<CSBUCBeSelectMarkCtrl>();
            MultTargetsLogic = AddComp<CSMultTargetsLogic>();
            ShieldCtrl = AddComp<CSBUCShieldCtrl>();

            this.BulletCtrl = AddComp<CSBUCBulleteCtrl>();

            this.gggMoveCtrl = AddComp<CSBUCGGGMoveCtrl>();

            this.targetFilter = targetFilter;
            this.targetTeamFilter = targetTeamFilter;
            this.unitFilter = unitFilter;
            // Every unit starts with move-block filter 1 regardless of its description.
            // SetMoveBlockFilter and ChangeMoveBlockType change it later.
            this.moveBlockFilter = 1;

            this.isFightUnit = isFightUnit;
            this.wanderWhenReachTarget = wanderReachtarget;
            this.moveToTeamFrontIncludeBuilding = moveToTeamFrontCalcteamBuilding;
            this.unitType = unitType;
            this.updateCollideFilter = updateCollideFilter;
            this.isBuilding = isBuilding;
            this.skillRangeType = 1;

            // 为了提升寻路的速度。
            this.wanderRadiusFactor = 1.0;
            this.wanderTick = 1.0;

            this.targetHitType = unitDesc.target_type;

            // 初始化属性

            SetVal(5, skillRange);
            SetVal(3, radius);
            SetVal(4, blockRadius);
            SetVal(1, speed);
            SetVal(2, 0);
            SetVal(6, visionRange);
            SetVal(17, teamIdx);
            SetVal(19, 0);
            SetVal(20, 0);

            SetVal(27, 0);
            SetVal(29, 0);
            SetVal(30, 0);
            SetVal(31, 0);

            SetLevel(level);

            this.Movement.Init(pos, teamIdx);  // 放在里前面有个地方使用到了 someMovement.pos

            this.followSaveDis = followSaveDis;

            if (unitAttrDesc != null)
            {
                this.beSelectedMax = unitAttrDesc.be_select_max;
            }

            this.beSelectedMark = new Dictionary<int, int>();
            this.autoRemoveMarkTimer = 0;

            // A positive cure_limits gives the number of simultaneous heals; zero or negative
            // gives the default of 10.
            if (unitDesc.cure_limits > 0)
            {
                mCanHealNum = unitDesc.cure_limits;
            }
            else
            {
                mCanHealNum = 10;
            }
        }


        /// <summary>
        /// Remaining heal capacity. BeHealed takes one, HealEnd returns one, and CanBeHealed is
        /// true while it is above zero.
        /// </summary>
        private int mCanHealNum;


        internal CSMovement GetMovement()
        {
            return this.Movement;
        }

        internal CSBUCDataUtil GetDataUtil()
        {
            return compDataUtil;
        }

        private CSBUCDataUtil compDataUtil;

        internal CSBUCTargetLogic TargetLogic;
        internal CSBUCManualSkillCtrl ManualSkillCtrl;
        internal CSBUCBeSelectMarkCtrl BeSelectMarkCtrl;
        internal CSBUCShieldCtrl ShieldCtrl;
        internal CSBUCGGGMoveCtrl gggMoveCtrl;
        public CSAI AI;
        public CSBUCSummonCtrl SummonCtrl;
        public CSBUCBulleteCtrl BulletCtrl;
        public CSSkillInstPool SkillInstPool;
        public CSStateCtrl StateCtrl;
        public CSMultTargetsLogic MultTargetsLogic;

        /// <summary>
        /// Drops component references and locks the Lua-shared data, so later LuaData writes from
        /// this unit are ignored. After this, GetCurTarget returns null, but members that
        /// dereference TargetLogic or compDataUtil directly no longer work.
        /// </summary>
        internal void Clear()
        {
            this.IsActive = false;

            TargetLogic = null;
            compDataUtil = null;

            SummonCtrl = null;
            AI = null;
            AttrContainer = null;
            BuffCtrl = null;
            SkillInstPool = null;
            StateCtrl = null;
            ManualSkillCtrl = null;
            BeSelectMarkCtrl = null;
            MultTargetsLogic = null;
            ShieldCtrl = null;

            BuffCtrl = null;

            LuaData.DisableWrite();
        }

        public void JumpToGrid(int x, int y)
        {
            gggMoveCtrl.JumpToGrid(new CSPoint2D(x, y));
        }

        /// <summary>
        /// 只能用于寻路。
        /// </summary>
        public void CalcSkillMoveTargetPos()
        {
            if (useSkillMoveTargetPosFromLua)
            {
                return;
            }
            if (this.TargetLogic == null || this.TargetLogic.curTarget == null)
            {
                skillMoveTargetPos = GetCurPos();
            }
            else
            {
                CSBattleUnit target = this.TargetLogic.curTarget;
                CSPoint2D dir = target.GetCurPos() - this.GetCurPos();
                dir.Normalize();

                // 随机一下X，Y，让他们不要为同一个点。
                double factor = GetCurPosX() + GetCurPosY();

                // A unit with no block radius simply heads for the target's current position, with
                // no prediction or spread.
                if (LuaData.GetUnitAttr((int)CS_PRO_DEFINE.CS_PRO_BLOCK_RAD) > 0)
                {
                    CSPoint2D tt = new CSPoint2D(factor % (2 * LuaData.GetUnitAttr((int)CS_PRO_DEFINE.CS_PRO_BLOCK_RAD)) - LuaData.GetUnitAttr((int)CS_PRO_DEFINE.CS_PRO_BLOCK_RAD), 0);

                    this.skillMoveTargetPos = target.GetCurPos()
                        + target.realSpeed * 0.001 * Movement.mSkillMoveDuration
                        - dir * (target.LuaData.GetUnitAttr((int)CS_PRO_DEFINE.CS_PRO_BLOCK_RAD) + LuaData.GetUnitAttr((int)CS_PRO_DEFINE.CS_PRO_BLOCK_RAD) * 0.5)
                        + tt;
                }
                else
                {
                    skillMoveTargetPos = target.GetCurPos();
                }
            }
        }

        /// <summary>
        /// Pins the move point: after this, CalcSkillMoveTargetPos no longer overwrites
        /// skillMoveTargetPos.
        /// </summary>
        public void SetSkilMoveTargetPos(CSPoint2D pt)
        {
            this.useSkillMoveTargetPosFromLua = true;
            this.skillMoveTargetPos = pt;
        }

        public double GetCurPosX()
        {
            return Movement.pos.x;
        }
        public double GetCurPosY()
        {
            return Movement.pos.y;
        }

        public void GetPosInfo(out double x, out double y)
        {
            x = Movement.pos.x;
            y = Movement.pos.y;
        }

        public double GetCurDirX()
        {
            return Movement.curDir.x;
        }
        public double GetCurDirY()
        {
            return Movement.curDir.y;
        }

        /// <summary>
        /// Unlike GetCurTarget, this does not check TargetLogic for null, so it only works before
        /// Clear.
        /// </summary>
        public CSBattleUnit GetCurtarget()
        {
            return this.TargetLogic.curTarget;
        }

        /// <summary>
        /// Returns 0 when there is no current target.
        /// </summary>
        public int GetCurtargetID()
        {
            if (this.TargetLogic.curTarget == null)
            {
                return 0;
            }
            return this.TargetLogic.curTarget.netID;
        }

        public override void OnUpdate(double delta)
        {
            // Profiling scopes nest: the outer scope wraps "Move" and "AUTO_REMOVE_MARK", and each
            // Begin is matched by the End calls below.
            CSU1Profiler.BeginProfile("CSBattleUnit:OnUpdate");

            base.OnUpdate(delta);

            CSU1Profiler.BeginProfile("Move");

            // move逻辑

            double speedAccel = LuaData.GetUnitAttr(11);  // 加速度

            //SPEED 是当前速度， CS_PRO_SPEED是最大速度， 当有加速度的时候，速度逐渐达到最大速度，直到最大速度maxSpeed
            // 如果有加速度，速度逐渐达到最大速度
            double maxSpeed = LuaData.GetUnitAttr(10); // 最大速度
            // Speed is compared with the maximum before acceleration is added, so it can overshoot
            // for one frame. For example, speed 9, max 10, accel 5 and delta 0.5 give 11.5, which
            // is clamped to 10 on the next frame. Without acceleration, speed equals the maximum
            // at once.
            if (speedAccel > 0)
            {//加速度运算
                if (speed >= maxSpeed)
                {
                    speed = maxSpeed;
                }
                else
                {
                    speed = speed + speedAccel * delta;
                }
            }
            else
            {
                speed = maxSpeed;
            }


            // Velocity comes from the position change over this frame's delta, not from speed.
            this.realSpeed = this.Movement.pos - this.Movement.lastPos;
            this.realSpeed /= delta;
            CSU1Profiler.EndProfile();

            CSU1Profiler.BeginProfile("AUTO_REMOVE_MARK");
            {
                autoRemoveMarkTimer += delta;
                // When the tick passes 0.2 s, the timer is reset to 0 rather than reduced, so any
                // extra time in that frame is dropped. Each positive mark count then drops by one.
                if (autoRemoveMarkTimer > AUTO_REMOVE_MARK_TICK)
                {
                    autoRemoveMarkTimer = 0;

                    // The keys are copied first so that the dictionary can be written while
                    // looping over them.
                    List<int> markRemoveKeys = new List<int>(this.beSelectedMark.Keys); // only remove key which is not 0
                    foreach (int ids in markRemoveKeys)
                    {
                        if (this.beSelectedMark[ids] > 0)
                            this.beSelectedMark[ids]--;
                    }
                }
            }
            CSU1Profiler.EndProfile();
            CSU1Profiler.EndProfile();
        }

        /// <summary>
        /// Safe to call after Clear: it returns null when TargetLogic is gone.
        /// </summary>
        public CSBattleUnit GetCurTarget()
        {
            if (TargetLogic == null)
            {
                return null;
            }
            return this.TargetLogic.curTarget;
        }




        /// <summary>
        /// Stores the flag and tells every registered component through OnActive.
        /// </summary>
        public void SetActive(bool active)
        {
            this.IsActive = active;
            foreach (var kv in dictComps)
            {
                kv.Value.OnActive(active);
            }
        }

        /// <summary>
        /// return bool, whether target needs to be reselected.
        /// </summary>
        /// <returns></returns>
        public int NeedReselectTarget()
        {
            return TargetLogic.NeedReselectTarget();
        }

        public int ReselectTarget()
        {
            return this.TargetLogic.ReselectTarget();
        }

        /// <summary>
        /// These three forward to TargetLogic's own multi-target list. That list is separate from
        /// the MultTargetsLogic list read by GetMultTargetLogicMultiTarget.
        /// </summary>
        public void ReselectMultTargets(int total, double skillRange, int specialFilter, int rangeType)
        {
            this.TargetLogic.ReselectMultTargets(total, skillRange, specialFilter, rangeType);
        }

        public int GetAvalidMultTargetsCount()
        {
            return this.TargetLogic.GetAvalidMultTargetsCount();
        }

        public int[] GetMultTargets()
        {
            return this.TargetLogic.GetMultTargets();
        }

        public int[] GetMultTargetLogicMultiTarget()
        {
            return MultTargetsLogic.GetMultTargetsIDArray();
        }



        public CSPoint2D GetCurDir()
        {
            return Movement.curDir;
        }

        /// <summary>
        /// The assignment only happens when the unit exists and has neither the dead nor the loaded
        /// simple state. Otherwise the current target and reselect tick are left unchanged.
        /// </summary>
        public void SetAITarget(int netID, double reselectTargetTick)
        {
            CSBattleUnit enemy = mgr.GetUnitByID(netID);
            if (enemy != null)
            {
                if (!enemy.StateCtrl.HasSimpleState((int)CSGGG_STATE_DEFINE.CSGGGSTATE_DEAD))
                {
                    if (!enemy.StateCtrl.HasSimpleState((int)CSGGG_STATE_DEFINE.CS_STATE_LOADED))
                    {
                        this.TargetLogic.curTarget = enemy;
                        this.TargetLogic.reselectTargetTick = reselectTargetTick;
                    }
                }


            }
        }

        /// <summary>
        ///  只要不是11234布尔型的Event的属性，都不会收到回调。
        /// </summary>  
        /// <param name="propertyID"></param>
        /// <returns></returns>
        public int GetInt(int propertyID)
        {
            return compDataUtil.GetInt(propertyID);
        }

        public bool GetBool(int propertyID)
        {
            return compDataUtil.GetBool(propertyID);
        }

        public double GetDouble(int propertyID)
        {
            return compDataUtil.GetDouble(propertyID);
        }

        public void SetVal(int propertyID, double val)
        {
            compDataUtil.SetDouble(propertyID, val);
        }

        public double GetUnitAttr(int propertyID)
        {
            return LuaData.GetUnitAttr(propertyID);
        }

        public int GetUnitMoveMode(int propertyID)
        {
            return LuaData.GetUnitMoveMode();
        }

        public void SetLevel(int level)
        {
            compDataUtil.SetLevel(level);
        }

        public int GetLevel()
        {
            // The level attribute is truncated to an int.
            return (int)(AttrContainer.GetVal((int)CS_PRO_DEFINE.CS_PRO_LEVEL));
        }

        /// <summary>
        /// Builds a filter bitmask: army or common by unit type, ground and/or air by move mode,
        /// melee and/or ranged by attack range, plus building, hero and ornamental bits from armor,
        /// and at most one race bit. Move mode and attack range are read from this unit's
        /// AttrContainer, not from unitSDesc. An armorType of -1 means the description's armor_type
        /// is used.
        /// </summary>
        public int GenerateUnitFilter(CSCUnitSDesc unitSDesc, int armorType = -1)
        {
            int filter = 0;

            if (armorType == -1)
            {
                armorType = unitSDesc.armor_type;
            }

            if (unitSDesc.unit_type != (int)BattleParameters.CS_UNIT_MARKET)
            {
                filter |= (int)BattleParameters.CS_UNITFILTER_ARMY;
            }
            else
            {
                filter |= (int)BattleParameters.CS_UNITFILTER_COMMON;
            }

            double moveMode = this.AttrContainer.GetVal((int)CS_PRO_DEFINE.CS_PRO_MOVE_MODE);
            if (moveMode == (int)CSGGG_MODE_DEFINE.CSGGGMODE_GROUND)
            {
                filter |= (int)BattleParameters.CS_UNITFILTER_GROUND;
            }
            else if (moveMode == (int)CSGGG_MODE_DEFINE.CSGGGMODE_AIR)
            {
                filter |= (int)BattleParameters.CS_UNITFILTER_AIR;
            }
            else
            {
                // Any move mode other than ground or air gets both bits.
                filter |= (int)BattleParameters.CS_UNITFILTER_GROUND;
                filter |= (int)BattleParameters.CS_UNITFILTER_AIR;
            }

            double atkRange = this.AttrContainer.GetVal((int)CS_PRO_DEFINE.CS_PRO_ATTACK_RANGE);  // 根据攻击范围来进行分类。
            if (atkRange == (int)CSGGG_ATK_RANGE_DEFINE.CSGGGMODE_MELEE)
            {
                filter |= (int)BattleParameters.CS_UNITFILTER_MELEE;
            }
            else if (atkRange == (int)CSGGG_ATK_RANGE_DEFINE.CSGGGMODE_RANGE)
            {
                filter |= (int)BattleParameters.CS_UNITFILTER_RANGE;
            }
            else
            {
                // Any attack range value other than melee or ranged gets both bits.
                filter |= (int)BattleParameters.CS_UNITFILTER_MELEE;
                filter |= (int)BattleParameters.CS_UNITFILTER_RANGE;
            }

            if ((armorType & (int)CSGGG_ARMOR_DEFINE.CSGGGARMOR_BUILDING) != 0)
            {
                filter |= (int)BattleParameters.CS_UNITFILTER_BUILDING;

            }
            if ((armorType & (int)CSGGG_ARMOR_DEFINE.CSGGGARMOR_HERO) != 0)
            {
                filter |= (int)BattleParameters.CS_UNITFILTER_HERO;
            }
            if ((armorType & (int)CSGGG_ARMOR_DEFINE.CSGGGARMOR_DECORATEBUILDING) != 0)
            {
                filter |= (int)BattleParameters.CS_UNITFILTER_ORNAMENTALBUILDING;
            }

            int raceType = (int)unitSDesc.race_id;
            if (raceType == (int)CSGGG_RACE_DEFINE.CSGGGRACE_HUMAN)
            {
                filter |= (int)BattleParameters.CS_UNITFILTER_HUMAN;
            }
            else if (raceType == (int)CSGGG_RACE_DEFINE.CSGGGRACE_ELF)
            {
                filter |= (int)BattleParameters.CS_UNITFILTER_ELF;
            }
            else if (raceType == (int)CSGGG_RACE_DEFINE.CSGGGRACE_DWARF)
            {
                filter |= (int)BattleParameters.CS_UNITFILTER_DWARF;
            }

            return filter;
        }

        public void SetUnitFilter(int unitFilter)
        {
            this.unitFilter = unitFilter;
        }

        public void SetMoveBlockFilter(int moveBlockFilter)
        {
            this.moveBlockFilter = moveBlockFilter;
        }

        public void SetTargetFilter(int targetFilter)
        {
            this.targetFilter = targetFilter;
        }

        public void SetTargetTeamFilter(int targetTeamFilter)
        {
            this.targetTeamFilter = targetTeamFilter;
        }

        /// <summary>
        ///  e.g. whiil transforming state .
        /// </summary>
        /// <param name="t"></param>
        public void ChangeMoveBlockType(int t)
        {
            CSCUnitSDesc unitSDesc = CSCGameDB.GetInstance().GetUnitSDesc(GetResID());
            this.unitFilter = GenerateUnitFilter(unitSDesc);
            mgr.cellpartition.SetUnitFilter(this.netID, unitFilter);
            this.moveBlockFilter = t;
        }

        /// <summary>
        ///  实在受不了了，我只能增加这种恶心的实现了。
        /// </summary>
        /// <param name="t"></param>
        public void ChangeTargetType(int t)
        {
            CSCUnitSDesc unitSDesc = CSCGameDB.GetInstance().GetUnitSDesc(GetResID());
            this.unitFilter = GenerateUnitFilter(unitSDesc);
            mgr.cellpartition.SetUnitFilter(this.netID, unitFilter);
            this.targetHitType = t;
        }

        /// <summary>
        /// when player3 rune map skill, player3's unit's target type should be changed.
        /// </summary>
        public void ChangeAITargetFilter(int t)
        {
            CSSkillTargetProc.TargetFilterToFilterInCellPartition((int)AttrContainer.GetVal((int)CS_PRO_DEFINE.CS_PRO_AI_TARGET_TYPE), (int)AttrContainer.GetVal((int)CS_PRO_DEFINE.CS_PRO_TEAMIDX), out targetTeamFilter, out targetFilter);
        }

        /// <summary>
        /// Writes seven values to fixed property ids through compDataUtil, in the order of the
        /// parameters.
        /// </summary>
        public void SetObjsInfos(
            double CS_PRO_SHIELD,
            double CS_PRO_IS_ATTACKING,
            double CS_PRO_MOVE_MODE,
            double CS_PRO_HP,
            double CS_PRO_MP,
            double CS_PRO_HP_MAX,
            double CS_PRO_LIFE_TIME)
        {
            compDataUtil.SetDouble(8, CS_PRO_SHIELD);
            compDataUtil.SetDouble(14, CS_PRO_IS_ATTACKING);
            compDataUtil.SetDouble(13, CS_PRO_MOVE_MODE);
            compDataUtil.SetDouble(16, CS_PRO_HP);
            compDataUtil.SetDouble(18, CS_PRO_MP);
            compDataUtil.SetDouble(20, CS_PRO_HP_MAX);
            compDataUtil.SetDouble(27, CS_PRO_LIFE_TIME);
        }

        /// <summary>
        /// Returns x and passes y out, so callers get both coordinates without building a point.
        /// </summary>
        public double GetPackedPos(out double posY)
        {
            posY = Movement.pos.y;
            return Movement.pos.x;
        }

        public double GetPackedDir(out double dirY)
        {
            dirY = Movement.curDir.y;
            return Movement.curDir.x;
        }

        /// <summary>
        /// 强制移动位置
        /// </summary>
        public void SetPosMoveTargetPos(double x, double y)
        {
            posMoveTargetPos.x = x;
            posMoveTargetPos.y = y;
        }

        /// <summary>
        /// 遥控器模块。
        /// </summary>
        /// <param name="centerX"></param>
        /// <param name="centerY"></param>
        /// <param name="radius"></param>
        public void SetRoundWanderInfos(double centerX, double centerY, double radius)
        {
            Movement.SetRoundWanderInfos(new CSPoint2D(centerX, centerY), radius);
        }

        public void SetCircleMoverInfos(double centerX, double centerY, double speed)
        {
            Movement.SetCircleMoverInfos(new CSPoint2D(centerX, centerY), speed);
        }

        public void SetTeleportPos(double x, double y)
        {
            teleportTargetPos.x = x;
            teleportTargetPos.y = y;
        }

        //------------外部调用------------
        /*被选次数相关函数*/
        public void BeSelect(int selectorResID)
        {
            this.beSelectedTime++;
            AddBeSelectedMarkCountByResID(selectorResID, 1);
        }

        /// <summary>
        /// Mirrors BeSelect: the mark is only lowered when the selector is configured for it, an
        /// entry exists and the count is positive.
        /// </summary>
        public void DisSelect(int selectorResID)
        {
            this.beSelectedTime--;

            CSCUnitAttrDesc oAttrDesc = CSCGameDB.GetInstance().GetUnitAttrDesc(selectorResID);
            if (oAttrDesc.reject_select_same_target > 0)
            {
                if (this.beSelectedMark.ContainsKey(selectorResID))
                {
                    if (this.beSelectedMark[selectorResID] > 0)
                    {
                        this.beSelectedMark[selectorResID]--;
                    }
                }
            }
        }
        
        /// <summary>
        /// Returns 0 for selectors that have never been recorded.
        /// </summary>
        public int GetBeSelectedMarkCountByResID(int selectorResID)
        {
            if (this.beSelectedMark.ContainsKey(selectorResID))
            {
                return this.beSelectedMark[selectorResID];
            }

            return 0;
        }

        /// <summary>
        /// A missing entry is created at 0 and then increased by count.
        /// </summary>
        public void AddBeSelectedMarkCountByResID(int selectorResID, int count)
        {
            CSCUnitAttrDesc oAttrDesc = CSCGameDB.GetInstance().GetUnitAttrDesc(selectorResID);
            // 只有配置了reject_select_same_target的，才需要记录；
            if (oAttrDesc.reject_select_same_target > 0)
            {
                if (this.beSelectedMark.ContainsKey(selectorResID) == false)
                {
                    this.beSelectedMark.Add(selectorResID, 0);
                }
                this.beSelectedMark[selectorResID] += count;
            }
        }

        /// <summary>
        /// XOR with 3 flips the two low bits of the team filter: 1 becomes 2, 2 becomes 1, 3
        /// becomes 0 and 0 becomes 3. A second call restores the original value.
        /// </summary>
        public void OnUnitMindCtrl()
        {
            this.targetTeamFilter = this.targetTeamFilter ^ 3;
        }

        /// <summary>
        /// Does nothing if targetID does not resolve to a live unit. The integer position becomes
        /// the skill's target point.
        /// </summary>
        public void BeginSkillInCSharp(int skillID, int targetID, int targetPosX, int targetPosY)
        {
            CSBattleUnit targetUnit = mgr.GetUnitByID(targetID);
            if (targetUnit != null)
            {
                this.SkillInstPool.BeginSkill(skillID, targetUnit, new CSPoint2D(targetPosX, targetPosY));
            }
        }

        /// <summary>
        /// LuaData must be pinned first, because the event queue binds to a table it creates, and
        /// the shield and movement setup follows. LuaData attribute reads such as those in OnUpdate
        /// depend on these tables existing. Skill range type switches to 2 only when the config
        /// attribute equals 2.
        /// </summary>
        public void PinTableFromLua()
        {
            this.LuaData.InitPinLuaTable();
            this.EventQueue.PinLuaMessageQueue(LuaData.GetCSharpEventQueue());
            this.ShieldCtrl.InitLuaData();
            this.Movement.InitLuaData();

            if ((int)(LuaData.GetUnitAttr((int)CS_PRO_DEFINE.CS_PRO_CONFIG_USE_NEW_SKILLRANGE)) == 2)
            {
                this.skillRangeType = 2;
            }
        }


        /// <summary>
        /// The middle team always faces (1,0). Team t faces along s_enemyBasePos[t-1] -
        /// s_enemyBasePos[t%2]: team 1 uses entry 0 minus entry 1, and team 2 uses entry 1 minus
        /// entry 0. Any other team value indexes outside those two entries.
        /// </summary>
        public CSPoint2D GetEnemyBaseDir()
        {
            int team = (int)AttrContainer.GetVal((int)CS_PRO_DEFINE.CS_PRO_TEAMIDX);
            if (team == (int)BattleParameters.CS_TEAMTYPE_MIDDLE)  // ie. 4
            {
                return new CSPoint2D(1, 0);
            }

            CSPoint2D enemyBase = CSDataUtil.s_enemyBasePos[team - 1];
            CSPoint2D enemyBase2 = CSDataUtil.s_enemyBasePos[team % 2];
            CSPoint2D dir = enemyBase - enemyBase2;
            dir.Normalize();
            return dir;
        }

        /// <summary>
        /// Reads the team from the attribute container rather than the teamIdx field.
        /// </summary>
        public int GetTeamIdx()
        {
            return (int)AttrContainer.GetVal((int)CS_PRO_DEFINE.CS_PRO_TEAMIDX);
        }

        public int GetResID()
        {
            return resID;
        }

        //call for lua only.
        public void KeepFromDestroy()
        {
            // no need
        }

        public int GetNetID()
        {
            return netID;
        }

        public void BeHealed()
        {
            mCanHealNum--;
        }

        public void HealEnd()
        {
            mCanHealNum++;
        }

        public bool CanBeHealed()
        {
            return mCanHealNum > 0;
        }

        private int attackerID;
        private int dmgReason;
        private int murdererID;

        // be called from lua.
        public void SetAttacker(CSBattleUnit bu)
        {
            attackerID = bu.GetNetID();

            EventQueue.LuaUnitSetAttacker(GetNetID(), bu.GetNetID());
        }

        // be called from lua.
        public void SetReasonCauseDeath(int dmgReason)
        {
            this.dmgReason = dmgReason;
            EventQueue.LuaUnitSetReasonCauseDeath(dmgReason);
        }

        // be called from lua.
        public int GetReasonCauseDeath()
        {
            return this.dmgReason;
        }

        // be called from lua.
        public void SetMurderer(CSBattleUnit bu)
        {
            this.murdererID = bu.GetNetID();
        }

        // be called from lua.
        public int GetMurderer()
        {
            return this.murdererID;
        }

        /// <summary>
        /// A stack of {buffInstID, playerIdx, teamIdx} entries. The most recently pushed entry
        /// overrides the unit's own player and team.
        /// </summary>
        List<int[]> tempPlayerIdx = new List<int[]>();
        public int GetTempPlayerIdx(out int teamIdx)
        {
            if (tempPlayerIdx.Count == 0)
            {
                teamIdx = (int)BattleParameters.CS_TEAMTYPE_MIDDLE;
                if(this.playerIdx  != (int)BattleParameters.PLAYER_IDX_INVALID)
                {
                    // An even playerIdx maps to team 2 and an odd one to team 1: (0+1)%2+1 = 2 and
                    // (1+1)%2+1 = 1. An invalid playerIdx leaves the middle team.
                    teamIdx = (this.playerIdx + 1) % 2 + 1; // 中立另算，不管它啦。
                }
                return GetPlayerIdx();
            }
            else
            {
                int[] info = tempPlayerIdx[tempPlayerIdx.Count - 1];
                teamIdx = info[2];
                return info[1];
            }
        }
        public void PushTempPlayerIdx(int buffInstID, int playerIdx, int teamIdx)
        {
            tempPlayerIdx.Add(new int[] { buffInstID, playerIdx, teamIdx });
        }
        /// <summary>
        /// Removes only the first entry with that buff instance ID. An unknown ID is ignored.
        /// </summary>
        public void RemoveTempPlayerIdx(int buffInstID)
        {
            int idx = -1;
            for (int i = 0; i < tempPlayerIdx.Count; i++)
            {
                if (tempPlayerIdx[i][0] == buffInstID)
                {
                    idx = i;
                    break;
                }
            }
            if (idx >= 0)
            {
                tempPlayerIdx.RemoveAt(idx);
            }
        }


        /// <summary>
        /// -1 until SetNeutralUnitInfoID is called, and that value is still passed to the database
        /// lookup.
        /// </summary>
        int neutralUnitInfoID = -1;
        public void SetNeutralUnitInfoID(int id)
        {
            this.neutralUnitInfoID = id;
        }

        public CSCNeutralUnitDesc GetNeutralUnitInfo()
        {
            return CSCGameDB.GetInstance().GetNeutralUnitDesc(this.neutralUnitInfoID);
        }

        int summonSkillID = -1;
        public int GetSummonSkillID()
        {
            return this.summonSkillID;
        }

        bool isSummonUnit = false;
        CSBattleUnit summonOwner;
        public void SetSummonOwner(int ownerID, int summonSkillID)
        {
            this.summonOwner = mgr.GetUnitByID(ownerID);
            this.summonSkillID = summonSkillID;

            // even the owner was null, it still was a summon unit
            this.isSummonUnit = true;
        }

        /// <summary>
        /// The flag and the owner are returned separately, because a summon can have a null owner.
        /// </summary>
        public CSBattleUnit GetSummonOwner(out bool isSummonUnit)
        {
            isSummonUnit = this.isSummonUnit;
            return this.summonOwner;
        }

        public bool IsSummonUnit()
        {
            return this.isSummonUnit;
        }

        public bool IsBase()
        {
            // Fixed resource IDs are treated as base units.
            return resID == 5 || resID == 16 || resID == 204 || resID == 208;
        }
    }

    /// <summary>
    /// A buff-carrying field that stays at its spawn point. Its team and player come from the
    /// owner, and it becomes live only after FreshNetIDFromLua.
    /// </summary>
    public class CSSpellfield : CSBattleObj
    {
        public bool isActive = false;
        public int TeamIdx;
        public CSBattleUnit owner;

        private bool buffCanAdd = false;
        private bool luaInited = false;
        public int mainBuffID = 0;

        private double lifeTime = -1;  // 剩余存活时间
        private double oLifeTime = -1;  // buff的存活时间
        public int id = -1;  //第几个spellField
        public int skillID = -1;
        /// <summary>
        /// Filled by callers. It is applied once, on the first update after Lua supplies the net
        /// ID, and then cleared; entries added later are not applied.
        /// </summary>
        public List<int> buffToBeAdd = new List<int>();

        /// <summary>
        /// owner must be non-null, since its mgr and attributes are read here. The field is stopped
        /// at spawnPoint and given resID -1.
        /// </summary>
        public CSSpellfield(CSBattleUnit owner, CSPoint2D spawnPoint, int teamIdx, CSPoint2D dir, double lifeTime, int targetResID, int noHeight, int skillID)
            : base(owner.mgr)
        {
            this.objType = (int)CSUNIT_TYPE.CSUNIT_SPELLFIELD;
            isActive = true;

            this.owner = owner;

            // The field takes the owner's team; the teamIdx argument is not used.
            TeamIdx = (int)owner.AttrContainer.GetVal((int)CS_PRO_DEFINE.CS_PRO_TEAMIDX);
            this.playerIdx = (int)owner.AttrContainer.GetVal((int)CS_PRO_DEFINE.CS_PRO_PLAYER_IDX);
            this.BuffCtrl = AddComp<CSBuffCtrl>();
            this.Movement = AddComp<CSMovement>();
            this.EventQueue = AddComp<CSBUCEventQueue>();
            this.AttrContainer = AddComp<CSAttrContainer>();

            this.lifeTime = lifeTime;
            this.oLifeTime = lifeTime;

            Movement.StopAtPosition(spawnPoint);
            resID = -1;

            this.skillID = skillID;

            this.mainBuffID = 0;
            

        }


        /// <summary>
        /// Drops component references and locks the Lua-shared data against further writes.
        /// </summary>
        public void Clear()
        {
            // non is clear, dict and luatable cleared by baseobj;
            this.BuffCtrl = null;
            this.Movement = null;
            this.EventQueue = null;
            this.AttrContainer = null;
            LuaData.DisableWrite();
        }

        public void SetID(int id)
        {
            this.id = id;
        }

        /// <summary>
        /// Nothing runs, not even the lifetime countdown, until the field is active and Lua has
        /// initialised it. The lifetime counts down only from then. For example, a lifetime of 3
        /// with updates of 1 s marks the field inactive on the third update. The buff controller
        /// still updates in that final frame.
        /// </summary>
        override public void OnUpdate(double deltaTime)
        {
            if (!isActive) return;

            if (!luaInited) return;

            base.OnUpdate(deltaTime);

            if (buffCanAdd)
            {
                for (int i = 0; i < buffToBeAdd.Count; i++)
                {
                    // 初始化可以添加buff了
                    BuffCtrl.AddBuff(buffToBeAdd[i], oLifeTime, owner, owner.netID, this.skillID, 1);

                    // The first queued buff becomes mainBuffID unless one is already set.
                    if (mainBuffID == 0)
                    {
                        mainBuffID = buffToBeAdd[i];
                    }
                }

                buffCanAdd = false;
                buffToBeAdd.Clear();

                //  地裂斩雷case对lua里，传递了neg默认是-1的spellField的800/801值，会导致释放地裂斩不产生伤害。
                this.AttrContainer.SetVal((int)CS_PRO_DEFINE.CS_PRO_ATT, this.owner.AttrContainer.GetVal((int)CS_PRO_DEFINE.CS_PRO_ATT));
                this.AttrContainer.SetVal((int)CS_PRO_DEFINE.CS_PRO_MAG_ATT, this.owner.AttrContainer.GetVal((int)CS_PRO_DEFINE.CS_PRO_MAG_ATT));
                this.AttrContainer.SetVal((int)CS_PRO_DEFINE.CS_PRO_PHYS_ATK_DAMAGE_PLUS, this.owner.AttrContainer.GetVal((int)CS_PRO_DEFINE.CS_PRO_PHYS_ATK_DAMAGE_PLUS));
                this.AttrContainer.SetVal((int)CS_PRO_DEFINE.CS_PRO_MAG_ATK_DAMAGE_PLUS, this.owner.AttrContainer.GetVal((int)CS_PRO_DEFINE.CS_PRO_MAG_ATK_DAMAGE_PLUS));
            }

            this.lifeTime -= deltaTime;
            if (this.lifeTime <= 0)
            {
                this.isActive = false;
            }

            BuffCtrl.ManualUpdate(deltaTime);
        }

        /// <summary>
        /// Supplying the Lua net ID both activates updates and lets the queued buffs be applied on
        /// the next OnUpdate.
        /// </summary>
        internal void FreshNetIDFromLua(int netID)
        {
            this.netID = netID;
            this.buffCanAdd = true;
            this.luaInited = true;
        }
    };

    /// <summary>
    /// Condition functions are looked up by type index in a fixed table of 20 slots. Slots 0 to 6
    /// are filled, and the empty slots are skipped by CalcMappingBuff.
    /// </summary>
    internal static class CSBuffMapCalc
    {
        delegate bool BuffMappingFuncs(CSBattleObj battleUnit, CSCBuffMapTargetBuff mapTargetDesc);
        const int FUNC_MAX_COUNT = 20;
        static BuffMappingFuncs[] Funcs;
        static CSBuffMapCalc()
        {
            // unity iphone AOT: vector pass chance is 0, cant do anything...
            Funcs = new BuffMappingFuncs[FUNC_MAX_COUNT];
            for (int i = 0; i < FUNC_MAX_COUNT; i++)
            {
                Funcs[i] = null;
            }

            Funcs[0] = NoCond;
            Funcs[1] = TargetType;
            Funcs[2] = TargetHasBuff;
            Funcs[3] = TargetPriceLevel;
            Funcs[4] = TargetArmorType;
            Funcs[5] = RuneMapSkill;
            Funcs[6] = EnemyCommanderSkill;
        }

        static bool NoCond(CSBattleObj battleUnit, CSCBuffMapTargetBuff mapTargetDesc)
        {
            // nothing, return true directly.
            return true;
        }

        /// <summary>
        /// Matches when the move-mode attribute equals param1 exactly.
        /// </summary>
        static bool TargetType(CSBattleObj battleUnit, CSCBuffMapTargetBuff mapTargetDesc)
        {
            double moveMode = battleUnit.AttrContainer.GetVal((int)CS_PRO_DEFINE.CS_PRO_MOVE_MODE);
            return moveMode == mapTargetDesc.param1;
        }

        /// <summary>
        /// Any object whose objType is not attackable is treated as a CSSpellfield when its buff
        /// controller is fetched.
        /// </summary>
        static bool TargetHasBuff(CSBattleObj battleUnit, CSCBuffMapTargetBuff mapTargetDesc)
        {
            CSBuffCtrl buffCtrl = null;
            if (battleUnit.objType == (int)CSUNIT_TYPE.CSUNIT_ATTACKABLE)
            {
                buffCtrl = (battleUnit as CSBattleUnit).BuffCtrl;
            }
            else
            {
                buffCtrl = (battleUnit as CSSpellfield).BuffCtrl;
            }
            return buffCtrl.HasBuff(mapTargetDesc.param1);
        }

        /// <summary>
        /// Half-open cost range [param1, param2): with param1=3 and param2=5, costs 3 and 4 match
        /// but 5 does not. A unit with no attribute description never matches.
        /// </summary>
        static bool TargetPriceLevel(CSBattleObj battleUnit, CSCBuffMapTargetBuff mapTargetDesc)
        {
            CSCUnitAttrDesc oUnitAttrDesc = CSCGameDB.GetInstance().GetUnitAttrDesc(battleUnit.resID);
            if (oUnitAttrDesc == null) return false;
            return mapTargetDesc.param1 <= oUnitAttrDesc.cost && oUnitAttrDesc.cost < mapTargetDesc.param2;
        }

        static bool TargetArmorType(CSBattleObj battleUnit, CSCBuffMapTargetBuff mapTargetDesc)
        {
            CSCUnitSDesc oUnitSDesc = CSCGameDB.GetInstance().GetUnitSDesc(battleUnit.resID);
            if (oUnitSDesc == null) return false;
            // Matches if any armor bit overlaps param1.
            return (oUnitSDesc.armor_type & mapTargetDesc.param1) != 0;
        }

        static bool RuneMapSkill(CSBattleObj battleUnit, CSCBuffMapTargetBuff mapTargetDesc)
        {
            return battleUnit.mgr.PlayerhasRune(battleUnit.GetPlayerIdx(), mapTargetDesc.param1);
        }

        static bool EnemyCommanderSkill(CSBattleObj battleUnit, CSCBuffMapTargetBuff mapTargetDesc)
        {
            return false;
        }

        /// <summary>
        /// Types outside 0 to 19 give null, which the caller treats as no match.
        /// </summary>
        static BuffMappingFuncs GetMappingFunc(int type)
        {
            if (type < 0 || type >= FUNC_MAX_COUNT)
            {
                return null;
            }
            return Funcs[type];
        }

        /// <summary>
        /// Conditions are tried in table order and the first match's target_buff wins. Null entries
        /// and unknown types are skipped. With no map description or no match, the original buffID
        /// is returned.
        /// </summary>
        public static int CalcMappingBuff(CSBattleObj battleUnit, int buffID)
        {
            CSCBuffMapDesc buffMapDesc = CSCGameDB.GetInstance().GetBuffMapDesc(buffID);
            if (buffMapDesc != null)
            {
                CSCBuffMapTargetBuff[] targetBuffs = buffMapDesc.target_buffs;
                for (int i = 0; i < targetBuffs.Length; i++)
                {
                    if (targetBuffs[i] == null) continue;

                    BuffMappingFuncs func = GetMappingFunc(targetBuffs[i].type);
                    if (func != null && func(battleUnit, targetBuffs[i]))
                    {
                        return targetBuffs[i].target_buff;
                    }
                }
            }
            return buffID;
        }
    }
}

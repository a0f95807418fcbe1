/*
 * Represents one battle unit. The constructor seeds the unit's random source, attaches its
 * component objects and writes its starting values through the data-util component. Each OnUpdate
 * ramps speed toward a maximum read from Lua data, measures real velocity from the last move and
 * lowers the be-selected marks on a timer. Most other public methods are thin accessors that
 * forward to the Movement, TargetLogic, data-util or attribute components, and some also post
 * events through EventQueue. PinTableFromLua links the unit to its Lua tables after construction.
 * Clear drops every component reference and blocks further Lua writes.
 */
using System.Collections.Generic;

namespace CSU1CS
{
    public class CSBattleUnit : CSBattleObj
    {
        /// <summary>
        /// Also written as property 17 by the constructor, but GetTeamIdx reads attribute container
        /// value 52 rather than this field.
        /// </summary>
        public int teamIdx;

        /// <summary>
        /// Spawn position, copied from pos in the constructor and not changed anywhere else in this
        /// class.
        /// </summary>
        public double bornX;
        public double bornY;

        /// <summary>
        /// Bitmask filters. unitFilter is rebuilt by GenerateUnitFilter in ChangeMoveBlockType and
        /// ChangeTargetType, and moveBlockFilter starts at 1 in the constructor.
        /// </summary>
        public int targetFilter;
        public int targetTeamFilter;
        public int moveBlockFilter;
        public int unitFilter;

        // 被各种类型的子弹选中的特效
        public int beSelectedTime;
        /// <summary>
        /// Read from the unit's attribute description in the constructor, and left at 0 when that
        /// description is missing.
        /// </summary>
        public int beSelectedMax;
        /// <summary>
        /// Maps a selector's resID to how many marks it holds on this unit. Only selectors whose
        /// description has reject_select_same_target above 0 get entries, and no count drops below
        /// 0.
        /// </summary>
        protected Dictionary<int, int> beSelectedMark;
        /// <summary>
        /// OnUpdate lowers every positive mark count by one each time more than this much time has
        /// accumulated.
        /// </summary>
        private const double AUTO_REMOVE_MARK_TICK = 0.2;
        double autoRemoveMarkTimer = 0;

        public int targetSortingMethod { get; set; }
        public int targetSortingMethodParam { get; set; }

        //target wander [lua set]
        public double wanderRadiusFactor { get; set; }
        public double wanderTick { get; set; }
        public double wanderDirFactor { get; set; }

        public int unitType { get; protected set; }
        public int updateCollideFilter { get; protected set; }
        public int beSelectTime { get; set; }

        //真实每秒移动速度（每个tick计算）
        public CSPoint2D realSpeed { get; private set; }

        /// <summary>
        ///  技能移动目标，这个移动目标包含移动方向和距离
        /// </summary>
        public bool useSkillMoveTargetPosFromLua;
        /// <summary>
        /// CalcSkillMoveTargetPos rewrites this on each call unless useSkillMoveTargetPosFromLua is
        /// true. SetSkilMoveTargetPos sets both, and no code in this class sets the flag back to
        /// false.
        /// </summary>
        public CSPoint2D skillMoveTargetPos;

        /// <summary>
        /// 通过移动方式设定的目标
        /// </summary>
        public CSPoint2D posMoveTargetPos;

        /// <summary>
        /// 传送的目标点
        /// </summary>
        public CSPoint2D teleportTargetPos;

        public bool isFightUnit { get; protected set; } //是否位战斗单元
        public bool wanderWhenReachTarget { get; protected set; }
        public bool moveToTeamFrontIncludeBuilding { get; protected set; }
        public bool isBuilding { get; protected set; }

        /// <summary>
        /// 设置方向
        /// </summary>
        /// <param name="x"></param>
        /// <param name="y"></param>
        /// <param name="isSmooth">0：立即将方向设置到指定方向，1:平滑过渡到你设置的方向</param>
        public void setCurDir(double x, double y, int isSmooth = 1)
        {
            // The rotate event carries isSmooth to the Lua side, but curDir is overwritten at once
            // either way, so GetCurDir returns the new direction immediately.
            EventQueue.LuaCSEID_ROTATE(x, y, isSmooth);
            Movement.curDir = new CSPoint2D(x, y);
        }

        public int targetHitType;  //自身是否可以被弹道类型子弹碰撞(限移动类型为“ground, air, mixed, air_far”的单位)
        public int skillRangeType { get; protected set; }  // 境界类型（1为圆形境界，2为扇形境界)

        public bool IsActive;
        public double followSaveDis;
        /// <summary>
        /// Backs SetVal, GetInt, GetBool, GetDouble and SetLevel, so it must be attached before any
        /// of those run.
        /// </summary>
        private CSBUCDataUtil compDataUtil;

        #region 组建对象
        // 都是单位的组建对象

        internal CSBUCTargetLogic TargetLogic;
        internal CSBUCManualSkillCtrl ManualSkillCtrl;
        internal CSBUCBeSelectMarkCtrl BeSelectMarkCtrl;
        internal CSBUCShieldCtrl ShieldCtrl;
        public CSAI AI;
        public CSBUCSummonCtrl SummonCtrl;

        public CSSkillInstPool SkillInstPool;
        public CSStateCtrl StateCtrl;

        public CSMultTargetsLogic MultTargetsLogic;
        #endregion 组建对象

        public CSBattleUnit(int netID, CSPoint2D pos, double speed, int teamIdx, double skillRange, double radius, double blockRadius, double visionRange, CSGameObjMgr mgr, bool isBuilding, int targetFilter, int unitFilter, bool isFightUnit, bool wanderReachtarget, bool moveToTeamFrontCalcteamBuilding, int unitType, int updateCollideFilter, double followSaveDis, int resID, int targetTeamFilter, int randSeed, int level, int playerIdx)
            : base(mgr)
        {
            // Each unit has its own random source seeded from randSeed, so its draws depend only
            // on that seed and the order of calls.
            csRamdom = new CSRandom(0);
            csRamdom.SetSeed(randSeed);
            CSCUnitSDesc unitSDesc = CSCGameDB.GetInstance().GetUnitSDesc(resID);
            CSCUnitAttrDesc unitAttrDesc = CSCGameDB.GetInstance().GetUnitAttrDesc(resID);

            this.netID = netID;
            this.resID = resID;
            this.playerIdx = playerIdx;
            this.teamIdx = teamIdx;
            this.mgr = mgr;
            bornX = pos.x;
            bornY = pos.y;

            // Components are attached before any SetVal or SetLevel call below, because those
            // forward to compDataUtil. AI is only added when the description's use_csharp is above
            // 0, and stays null otherwise.
            TargetLogic = AddComp<CSBUCTargetLogic>();
            compDataUtil = AddComp<CSBUCDataUtil>();
            SummonCtrl = AddComp<CSBUCSummonCtrl>();
            if (unitSDesc.use_csharp > 0)
            {
                AI = AddComp<CSAI>();
            }
            AttrContainer = AddComp<CSAttrContainer>();
            BuffCtrl = AddComp<CSBuffCtrl>();
            SkillInstPool = AddComp<CSSkillInstPool>();
            StateCtrl = AddComp<CSStateCtrl>();
            ManualSkillCtrl = AddComp<CSBUCManualSkillCtrl>();
            BeSelectMarkCtrl = AddComp<CSBUCBeSelectMarkCtrl>();
            MultTargetsLogic = AddComp<CSMultTargetsLogic>();
            ShieldCtrl = AddComp<CSBUCShieldCtrl>();

            wanderRadiusFactor = 1.0;
            wanderTick = 1.0;

            this.targetFilter = targetFilter;
            this.targetTeamFilter = targetTeamFilter;
            this.unitFilter = unitFilter;
            moveBlockFilter = 1;
            this.isFightUnit = isFightUnit;
            wanderWhenReachTarget = wanderReachtarget;
            moveToTeamFrontIncludeBuilding = moveToTeamFrontCalcteamBuilding;
            this.unitType = unitType;
            this.updateCollideFilter = updateCollideFilter;
            this.isBuilding = isBuilding;
            skillRangeType = 1;
            targetHitType = unitSDesc.target_type;

            // Starting values keyed by property ID through compDataUtil: property 5 gets
            // skillRange, 3 radius, 4 blockRadius, 1 speed, 6 visionRange and 17 the team index,
            // and the others listed start at 0.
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

            Movement.Init(pos, teamIdx);
            this.followSaveDis = followSaveDis;

            if (unitAttrDesc != null)
            {
                beSelectedMax = unitAttrDesc.be_select_max;
            }
            beSelectedMark = new Dictionary<int, int>();
            autoRemoveMarkTimer = 0;

            // A cure_limits of 0 or less falls back to 10 concurrent heals; see BeHealed and
            // HealEnd.
            if (unitSDesc.cure_limits > 0)
            {
                mCanHealNum = unitSDesc.cure_limits;
            }
            else
            {
                mCanHealNum = 10;
            }
        }

        #region 翻译原来Lua中的类方法

        // 指挥官技能
        public void CastCommanderSkill(int skillID)
        {
            // Only the unit with resID 10000 casts through here; any other unit returns without
            // effect.
            if (resID != 10000)
            {
                return;
            }

            CSPoint2D point = new CSPoint2D();
            CSPoint2D dirPoint = new CSPoint2D();
            // The skill description is looked up per player through mgr. GetBaseTargetAndPoint
            // then fills point and dirPoint by reference and returns the base target, and the
            // target and point go on to BeginSkill.
            CSCSkillSDesc skillSDesc = mgr.GetSkillSDescFromPlayerDBModifier(playerIdx, skillID);

            CSBattleUnit baseTarget = CSSkillTargetProc.GetBaseTargetAndPoint(skillSDesc.target_filter, skillSDesc.target_filter_and, skillSDesc.target_filter2, skillSDesc.targeting_method, this, skillSDesc.targeting_method_param1, skillSDesc.targeting_method_param2,
skillSDesc.targeting_method_param3, skillSDesc.targeting_method_param4, skillID, ref point, ref dirPoint);

            SkillInstPool.BeginSkill(skillID, baseTarget, point);
        }

        public void Recover()
        {
            // Copies Lua unit attributes 4, 5 and 6 into 1, 2 and 3 respectively.
            LuaData.SetUnitAttr(1, LuaData.GetUnitAttr(4));
            LuaData.SetUnitAttr(2, LuaData.GetUnitAttr(5));
            LuaData.SetUnitAttr(3, LuaData.GetUnitAttr(6));
        }

        /// <summary>
        /// 自爆
        /// </summary>
        /// <param name="suicideReason">自爆原因</param>
        /// <param name="deadEffectID">死亡OBJ资源ID</param>
        /// <param name="skillID">技能ID，如果是由技能造成的话技能ID改为对应技能ID</param>
        internal void Sucide(int suicideReason, int deadEffectID, int skillID)
        {
            // The suicide is only posted as a Lua event; no field of this object changes here.
            EventQueue.LuaUnitSuicide(suicideReason, deadEffectID, skillID);
        }

        // 计算技能移动的目标点
        public void CalcSkillMoveTargetPos()
        {
            // Once Lua has supplied a position through SetSkilMoveTargetPos, the stored value is
            // kept and not recomputed.
            if (useSkillMoveTargetPosFromLua)
            {
                return;
            }

            // Without a target logic component or a current target, the unit moves in place: the
            // target point is its own position.
            if (TargetLogic == null || TargetLogic.curTarget == null)
            {
                skillMoveTargetPos = GetCurPos();
            }
            else
            {
                CSBattleUnit target = TargetLogic.curTarget;
                CSPoint2D dir = target.GetCurPos() - GetCurPos();
                dir.Normalize();
                // offsetSeed turns the unit's own coordinates into a repeatable sideways spread,
                // so units at different spots aim at different points without drawing from the
                // random source.
                double offsetSeed = GetCurPosX() + GetCurPosY();
                if (LuaData.GetUnitAttr(37) > 0)
                {
                    // With a as this unit's attribute 37, the x offset is offsetSeed mod 2a minus
                    // a, which lies in [-a, a) for a non-negative seed. For example, a = 2 at
                    // position (3, 4) gives 7 mod 4 - 2 = 1. The offset is applied along x only,
                    // whatever the approach direction.
                    CSPoint2D offset = new CSPoint2D(offsetSeed % (2.0 * LuaData.GetUnitAttr(37)) - LuaData.GetUnitAttr(37), 0.0);
                    // The goal is the target's position advanced by its measured realSpeed times
                    // mSkillMoveDuration times 0.001. It is then pulled back toward this unit
                    // along dir by the target's attribute 37 plus half of this unit's, and shifted
                    // by offset.
                    skillMoveTargetPos = target.GetCurPos() + target.realSpeed * 0.001 * Movement.mSkillMoveDuration
                        - dir * (target.LuaData.GetUnitAttr(37) + LuaData.GetUnitAttr(37) * 0.5) + offset;
                }
                else
                {
                    // When attribute 37 is 0 or less, the unit aims straight at the target's
                    // current position, with no lead and no spread.
                    skillMoveTargetPos = target.GetCurPos();
                }
            }
        }

        public void SetSkilMoveTargetPos(CSPoint2D pt)
        {
            useSkillMoveTargetPosFromLua = true;
            skillMoveTargetPos = pt;
        }

        #endregion 翻译原来Lua中的类方法

        /// <summary>
        /// Starts at 0 and changes only in OnUpdate; it is separate from property 1, which the
        /// constructor sets to the speed argument.
        /// </summary>
        public double speed { get; protected set; }

        internal void Clear()
        {
            // After this, every component reference is null and LuaData stays but rejects writes.
            IsActive = false;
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

        #region 给LUA用的接口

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
            return TargetLogic.curTarget;
        }

        public int GetCurtargetID()
        {
            // Returns 0 when there is no current target, otherwise the target's netID.
            if (TargetLogic.curTarget == null)
            {
                return 0;
            }

            return TargetLogic.curTarget.netID;
        }

        public override void OnUpdate(double delta)
        {
            base.OnUpdate(delta);
            // 计算速度
            double acc = LuaData.GetUnitAttr(11);
            double max = LuaData.GetUnitAttr(10);
            // With acc above 0, speed rises by acc * delta per tick and is clamped to max on the
            // tick after it reaches or passes it. For example, max 5, speed 4.5, acc 2 and delta
            // 0.5 give 5.5, then 5. With acc 0 or less, speed jumps straight to max.
            if (acc > 0)
            {
                if (speed >= max)
                {
                    speed = max;
                }
                else
                {
                    speed += acc * delta;
                }
            }
            else
            {
                speed = max;
            }

            // Real velocity is the displacement since Movement's last position divided by delta.
            // CalcSkillMoveTargetPos on other units reads it to lead this one.
            realSpeed = (Movement.pos - Movement.lastPos);
            realSpeed /= delta;

            // The timer resets to 0 rather than subtracting the tick, so leftover time past 0.2 is
            // dropped. Each positive mark count then falls by one.
            autoRemoveMarkTimer += delta;
            if (autoRemoveMarkTimer > AUTO_REMOVE_MARK_TICK)
            {
                autoRemoveMarkTimer = 0;
                // Keys are copied first, so the loop writes counts while iterating a separate list
                // rather than the dictionary itself.
                List<int> keys = new List<int>(beSelectedMark.Keys);
                foreach (int key in keys)
                {
                    if (beSelectedMark[key] > 0)
                    {
                        beSelectedMark[key]--;
                    }
                }
            }
        }

        internal CSMovement GetMovement()
        {
            return Movement;
        }

        internal CSBUCDataUtil GetDataUtil()
        {
            return compDataUtil;
        }

        public CSBattleUnit GetCurTarget()
        {
            if (TargetLogic == null)
            {
                return null;
            }

            return TargetLogic.curTarget;
        }

        public void SetActive(bool active)
        {
            IsActive = active;
            // Every component in dictComps gets OnActive with the same flag, so activation reaches
            // all attached components together.
            foreach (var item in dictComps)
            {
                item.Value.OnActive(active);
            }
        }

#endregion 给LUA用的接口

        public int NeedReselectTarget()
        {
            return TargetLogic.NeedReselectTarget();
        }

        public int ReselectTarget()
        {
            return TargetLogic.ReselectTarget();
        }

        public void ReselectMultTargets(int total, double skillRange, int specialFilter, int rangeType)
        {
            TargetLogic.ReselectMultTargets(total, skillRange, specialFilter, rangeType);
        }

        public int GetAvalidMultTargetsCount()
        {
            return TargetLogic.GetAvalidMultTargetsCount();
        }

        public int[] GetMultTargets()
        {
            return TargetLogic.GetMultTargets();
        }

        public int[] GetMultTargetLogicMultiTarget()
        {
            return MultTargetsLogic.GetMultTargetsIDArray();
        }

        public CSPoint2D GetCurDir()
        {
            return Movement.curDir;
        }

        //从Lua设置AI目标
        public void SetAITarget(int netID, double reselectTargetTick)
        {
            // A missing unit, or one in simple state 4 or 21, is ignored, and the current target
            // and reselect tick stay unchanged.
            CSBattleUnit unit = mgr.GetUnitByID(netID);
            if (unit == null ||
                unit.StateCtrl.HasSimpleState(4) ||
                unit.StateCtrl.HasSimpleState(21))
            {
                return;
            }

            TargetLogic.curTarget = unit;
            TargetLogic.reselectTargetTick = reselectTargetTick;
        }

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
            // The level is read back from attribute container value 69 and truncated to int;
            // SetLevel writes through compDataUtil instead.
            return (int)AttrContainer.GetVal(69);
        }

        public int GenerateUnitFilter(CSCUnitSDesc unitSDesc, int armorType = -1)
        {
            // Builds the filter by OR-ing one bit group per aspect: unit type, current move type
            // (attribute 76), current range type (attribute 75), armor flags and race. A move or
            // range type other than 1 or 2 sets both bits of its group, and a race other than 1 to
            // 3 sets no race bit. For example, unit_type 1, move type 2, range type 1, armor
            // 0x0104 and race 3 give 8|32|1|128|256|2048 = 2473.
            int unitFilter = 0;

            // The default of -1 takes armor_type from the description; any other value overrides
            // it.
            if (armorType == -1)
            {
                armorType = unitSDesc.armor_type;
            }

            if (unitSDesc.unit_type != 1)
            {
                unitFilter |= 4; /* MONSTER */
            }
            else
            {
                unitFilter |= 8; /* HERO */
            }

            double curMoveType = AttrContainer.GetVal(76);
            if (curMoveType == 1)
            {/* LAND */
                unitFilter |= 16;
            }
            else if (curMoveType == 2)
            {/* AIR */
                unitFilter |= 32;
            }
            else
            {/* MIX */
                unitFilter |= 16;
                unitFilter |= 32;
            }

            double curRangeType = AttrContainer.GetVal(75);
            if (curRangeType == 1)
            {  /* NEAR */
                unitFilter |= 1;
            }
            else if (curRangeType == 2)
            {  /* FAR */
                unitFilter |= 2;
            }
            else
            { /* NEAR + FAR */
                unitFilter |= 1;
                unitFilter |= 2;
            }

            if ((armorType & 0x0100) != 0)
            {//:BUILDING
                unitFilter |= 128;
            }
            if ((armorType & 0x04) != 0)
            {//ARMORTYPE_MAGIC
                unitFilter |= 256;
            }
            if ((armorType & 0x08) != 0)
            {//ARMORTYPE_NATURE
                unitFilter |= 4096;
            }

            int raceType = unitSDesc.race_id;
            if (raceType == 1)
            {// RACE_TERRAN
                unitFilter |= 512;
            }
            else if (raceType == 2)
            {// RACE_PROTOSS
                unitFilter |= 1024;
            }
            else if (raceType == 3)
            {// RACE_ZERG
                unitFilter |= 2048;
            }

            return unitFilter;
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

        public void ChangeMoveBlockType(int t)
        {
            var unitShareData = CSCGameDB.GetInstance().GetUnitSDesc(GetResID());
            // The filter is rebuilt from the current attributes and pushed to the cell partition,
            // so partition lookups use the new value. t only updates moveBlockFilter afterwards.
            unitFilter = GenerateUnitFilter(unitShareData);
            mgr.cellpartition.SetUnitFilter(netID, unitFilter);
            moveBlockFilter = t;
        }

        public void ChangeTargetType(int t)
        {
            var unitShareData = CSCGameDB.GetInstance().GetUnitSDesc(GetResID());
            // Same rebuild as ChangeMoveBlockType, but t goes to targetHitType.
            unitFilter = GenerateUnitFilter(unitShareData);
            mgr.cellpartition.SetUnitFilter(netID, unitFilter);
            targetHitType = t;
        }

        //取向性AI力的作用筛选方式
        public void ChangeAITargetFilter(int t)
        {
            // Both targetTeamFilter and targetFilter are overwritten, derived from attribute
            // container values 77 and 52.
            CSSkillTargetProc.TargetFilterToFilterInCellPartition((int)AttrContainer.GetVal(77), (int)AttrContainer.GetVal(52), out targetTeamFilter, out targetFilter);
        }

        public void SetObjsInfos(double CS_PRO_SHIELD, double CS_PRO_IS_ATTACKING, double CS_PRO_MOVE_MODE,
            double CS_PRO_HP, double CS_PRO_MP, double CS_PRO_HP_MAX, double CS_PRO_LIFE_TIME)
        {
            // The Lua-side values are stored under fixed property IDs; 20 and 27 overwrite the
            // zeros written by the constructor.
            compDataUtil.SetDouble(8, CS_PRO_SHIELD);
            compDataUtil.SetDouble(14, CS_PRO_IS_ATTACKING);
            compDataUtil.SetDouble(13, CS_PRO_MOVE_MODE);

            compDataUtil.SetDouble(16, CS_PRO_HP);
            compDataUtil.SetDouble(18, CS_PRO_MP);

            compDataUtil.SetDouble(20, CS_PRO_HP_MAX);

            compDataUtil.SetDouble(27, CS_PRO_LIFE_TIME);
        }

        /// <summary>
        /// Returns x and passes y out, so Lua gets both coordinates from one call.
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

        public void SetPosMoveTargetPos(double x, double y)
        {
            posMoveTargetPos.x = x;
            posMoveTargetPos.y = y;
        }

        public void SetRoundWanderInfos(double centerX, double centerY, double radius)
        {
            CSPoint2D center = new CSPoint2D(centerX, centerY);
            Movement.SetRoundWanderInfos(center, radius);
        }

        public void SetCircleMoverInfos(double centerX, double centerY, double speed)
        {
            CSPoint2D center = new CSPoint2D(centerX, centerY);
            Movement.SetCircleMoverInfos(center, speed);
        }

        public void SetTeleportPos(double x, double y)
        {
            teleportTargetPos.x = x;
            teleportTargetPos.y = y;
        }

        public void BeSelect(int selectorResID)
        {
            // beSelectedTime counts every selection, while the per-resID mark only grows for
            // selectors that reject selecting the same target.
            beSelectedTime++;
            AddBeSelectedMarkCountByResID(selectorResID, 1);
        }

        public void DisSelect(int selectorResID)
        {
            // The counter drops on every call. The mark only drops when it is present and above 0,
            // because the timed decay in OnUpdate may already have lowered it.
            beSelectedTime--;
            CSCUnitAttrDesc resDesc = CSCGameDB.GetInstance().GetUnitAttrDesc(selectorResID);
            if (resDesc.reject_select_same_target > 0)
            {
                if (beSelectedMark.ContainsKey(selectorResID) && beSelectedMark[selectorResID] > 0)
                {
                    beSelectedMark[selectorResID]--;
                }
            }

        }

        public int GetBeSelectedMarkCountByResID(int selectorResID)
        {
            if (beSelectedMark.ContainsKey(selectorResID))
            {
                return beSelectedMark[selectorResID];
            }

            return 0;
        }

        public void AddBeSelectedMarkCountByResID(int selectorResID, int count)
        {
            // The selector's attribute description decides whether marks are kept at all. An entry
            // is created at 0 on first use, then count is added to it.
            CSCUnitAttrDesc resDesc = CSCGameDB.GetInstance().GetUnitAttrDesc(selectorResID);
            if (resDesc.reject_select_same_target > 0)
            {
                if (!beSelectedMark.ContainsKey(selectorResID))
                {
                    beSelectedMark.Add(selectorResID, 0);
                }

                beSelectedMark[selectorResID] += count;
            }
        }

        public void OnUnitMindCtrl()
        {
            // XOR with 0x03 flips the two low bits of the team filter: 1 becomes 2, 2 becomes 1, 3
            // becomes 0 and 0 becomes 3. Calling it twice restores the original value.
            targetTeamFilter = targetTeamFilter ^ 0X03;
        }

        public void BeginSkillInCSharp(int skillID, int targetID, int targetPosX, int targetPosY)
        {
            // An unknown targetID skips the skill entirely, so the position is only used when the
            // target exists.
            CSBattleUnit curTarget = mgr.GetUnitByID(targetID);
            if (curTarget != null)
            {
                SkillInstPool.BeginSkill(skillID, curTarget, new CSPoint2D(targetPosX, targetPosY));
            }
        }

        /// <summary>
        /// 单位从lua传送了两个表回来
        /// </summary>
        public void PinTableFromLua()
        {
            // The order matters. LuaData pins its tables first, the event queue then attaches to
            // LuaData's queue, and only then do the shield and movement components read Lua data.
            LuaData.InitPinLuaTable();
            EventQueue.PinLuaMessageQueue(LuaData.GetCSharpEventQueue());
            ShieldCtrl.InitLuaData();
            Movement.InitLuaData();

            // Attribute 84 equal to 2 switches skillRangeType to 2; any other value leaves the 1
            // set in the constructor.
            int rangeType = (int)LuaData.GetUnitAttr(84);
            if (rangeType == 2)
            {
                skillRangeType = 2;
            }
        }

        // 获取距离方向
        public CSPoint2D GetEnemyBaseDir()
        {
            // Team 4 gets a fixed (1, 0) direction. For other teams, the vector runs from
            // s_enemyBasePos[teamIndex % 2] to s_enemyBasePos[teamIndex - 1] and is normalised:
            // for team 1 it points from entry 1 to entry 0, and for team 2 from entry 0 to entry
            // 1.
            int teamIndex = (int)AttrContainer.GetVal(52);
            if (teamIndex == 4)
            {
                // monster
                return new CSPoint2D(1.0, 0.0);
            }

            CSPoint2D enemyBasePos = CSDataUtil.s_enemyBasePos[teamIndex - 1];
            CSPoint2D selfBasePos = CSDataUtil.s_enemyBasePos[teamIndex % 2];

            CSPoint2D dif = enemyBasePos - selfBasePos;

            dif.Normalize();
            return dif;
        }

        public int GetTeamIdx()
        {
            return (int)AttrContainer.GetVal(52);
        }

        public int GetResID()
        {
            return resID;
        }

        public void KeepFromDestroy()
        {
        }

        public int GetNetID()
        {
            return netID;
        }

        /// <summary>
        /// Counts how many more heals may start on this unit, so BeHealed and HealEnd must be
        /// called in pairs. CanBeHealed is true while the count is above 0. With cure_limits 3,
        /// three BeHealed calls make it return false until a HealEnd.
        /// </summary>
        int mCanHealNum = 10;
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

        int attackerID = 0;
        public void SetAttacker(CSBattleUnit bu)
        {
            // The attacker's netID is kept here and also posted to Lua together with this unit's
            // netID.
            attackerID = bu.GetNetID();
            EventQueue.LuaUnitSetAttacker(GetNetID(), bu.GetNetID());
        }

        int dmgReason = 0;
        /// <summary>
        /// 设置导致死亡的原因
        /// </summary>
        /// <param name="dmgReason"></param>
        public void SetReasonCauseDeath(int dmgReason)
        {
            this.dmgReason = dmgReason;
            EventQueue.LuaUnitSetReasonCauseDeath(dmgReason);
        }

        /// <summary>
        /// 获取导致死亡的原因
        /// </summary>
        public int GetReasonCauseDeath()
        {
            return dmgReason;
        }

        int murdererID = 0;
        /// <summary>
        /// 设置杀人者信息
        /// </summary>
        /// <param name="bu"></param>
        public void SetMurderer(CSBattleUnit bu)
        {
            // Only stored; unlike SetAttacker, no event is posted.
            murdererID = bu.GetNetID();
        }

        /// <summary>
        /// 获取杀人者信息
        /// </summary>
        public int GetMurderer()
        {
            return murdererID;
        }

        /// <summary>
        /// int[]
        /// 0 - BuffInstID
        /// 1 - PlayerIdx
        /// 2 - TeamIdx
        /// </summary>
        List<int[]> tempPlayerIdx = new List<int[]>();
        /// <summary>
        /// With no temporary entry, the team comes from playerIdx: 9999 keeps 4, and otherwise
        /// (playerIdx + 1) % 2 + 1 maps 0 to 2 and 1 to 1. When entries exist, the most recently
        /// pushed one supplies both player and team.
        /// </summary>
        public int GetTempPlayerIdx(out int teamIdx)
        {
            if (tempPlayerIdx.Count == 0)
            {
                teamIdx = 4;
                if (playerIdx != 9999)
                {
                    teamIdx = (playerIdx + 1) % 2 + 1;
                }
                return GetPlayerIdx();
            }
            else
            {
                int[] arr = tempPlayerIdx[tempPlayerIdx.Count - 1];
                teamIdx = arr[2];
                return arr[1];
            }
        }

        public void PushTempPlayerIdx(int buffInstID, int playerIdx, int teamIdx)
        {
            // Entries stack in push order, and the newest one overrides the unit's own player and
            // team in GetTempPlayerIdx.
            tempPlayerIdx.Add(new int[] { buffInstID, playerIdx, teamIdx });
        }

        public void RemoveTempPlayerIdx(int buffInstID)
        {
            // Only the first entry with this buff instance ID is removed, wherever it sits in the
            // list. An unknown ID does nothing.
            int foundedIdx = -1;
            for (int i = 0; i < tempPlayerIdx.Count; i++)
            {
                if (tempPlayerIdx[i][0] == buffInstID)
                {
                    foundedIdx = i;
                    break;
                }
            }

            if (foundedIdx >= 0)
            {
                tempPlayerIdx.RemoveAt(foundedIdx);
            }
        }

        /// <summary>
        /// Stays -1 until SetNeutralUnitInfoID is called, and GetNeutralUnitInfo passes whatever is
        /// stored to the game DB lookup.
        /// </summary>
        int neutralUnitInfoID = -1;
        public void SetNeutralUnitInfoID(int id)
        {
            neutralUnitInfoID = id;
        }

        public CSCNeutralUnitDesc GetNeutralUnitInfo()
        {
            return CSCGameDB.GetInstance().GetNeutralUnitDesc(neutralUnitInfoID);
        }

        private int summonSkillID = -1;
        public int GetSummonSkillID()
        {
            return summonSkillID;
        }


        bool isSummonUnit = false;
        CSBattleUnit summonOwner;
        public void SetSummonOwner(int ownerID, int summonSkillID)
        {
            // The owner is looked up once by netID and kept as a reference. isSummonUnit becomes
            // true even when the lookup returns null.
            summonOwner = mgr.GetUnitByID(ownerID);
            this.summonSkillID = summonSkillID;
            isSummonUnit = true;
        }

        public CSBattleUnit GetSummonOwner(out bool isSummonUnit)
        {
            isSummonUnit = this.isSummonUnit;
            return summonOwner;
        }

        public bool IsSummonUnit()
        {
            return isSummonUnit;
        }

        public bool IsBase()
        {
            return resID == 5 || resID == 16 || resID == 204 || resID == 208;
        }
    }
}

/*
 * Drives a battle unit's position each tick from the move mode stored in the unit's Lua data,
 * handing the actual stepping to one of several mover objects and copying the mover's position and
 * direction back. Update first runs _OnUpdate, which counts down skill-move and position-move
 * timers and may switch the mode through _SetMoveMode, then dispatches on the mode. Most modes
 * clear the unit's path-finding grid block, step the mover, push the unit out of overlapping
 * neighbours with UpdateCollide, and set the block again at the new spot. Every position write
 * goes through the pos setter, which rounds, clamps to the map, syncs Lua, feeds the position back
 * to the movers and updates the cell partition. The public Move and Stop methods only break the
 * running skill, record targets and change the mode; the movement itself happens in later Update
 * calls.
 */
using System;
using UnityEngine;
using Debug = UnityEngine.Debug;

namespace CSU1CS
{
	public class CSMovement : CSBUCBase
	{
        /// <summary>
        /// Dividing a unit's diameter (un_size * 2) by this square-root-of-two value gives
        /// blockSize; for example, un_size 3 gives 6 / 1.4142135 ≈ 4.24.
        /// </summary>
        public static readonly double SQR2 = 1.4142135;  

		/// <summary>
		/// There is one mover per move mode, created only for units. The pos setter writes the unit
		/// position into every mover, so whichever mover is selected next starts from where the
		/// previous one left the unit.
		/// </summary>
		private CSBUCRunMover		runMover;
		internal CSBUCWanderMover	wanderMover;
		private CSBUCSkillMover		skillMover;
		private CSBUCFollowMover	followMover;
        private CSBUCFollowPatrolMover followPatrolMover;
        private CSBUCPosMover       posMover;
        private CSWanderInRoundMover roundWanderMover;
        private CSCircleMover         circleMover;



        private CSBattleUnit        ownerAsBattleUnit;

        private const double COLLID_RADIU_RATIO = 1.0;
        /// <summary>
        /// These are scratch buffers of 256 net IDs reused by every UpdateCollide call. The first
        /// receives the neighbour query, and the second holds attacking or building neighbours
        /// deferred to a second pass.
        /// </summary>
        int[]                       tmpNeighors;
        int[]                       tmpAttackingUnits;
        protected double            updateCollideTick;

        public bool mIsPosMoving
        {
            get; protected set;
        }

        public bool mIsPosMoving2
        {
            get; protected set;
        }

        public double mPosMovingTime
        {
            get; protected set;
        }

        public double mSkillMoveDuration
        {
            get;
            protected set;
        }

        public CSPoint2D mSkillMoveTargetPos
        {
            get;
            protected set;
        }

        /// <summary>
        /// This is the point at which the current grid block was set. ClearGridBlock clears at this
        /// point rather than at pos, so it removes the old block even after the unit has moved.
        /// </summary>
        public CSPoint2D blockPos;
        public int       blockSize;

        public CSPoint2D    pos {
            get { return _pos; }
            protected set {
                int x = 0, y = 0;
                CSBUCMoverBase.CSPointToPathFindPoint(value, out x, out y);

                // lastPos keeps the previous position so the cell partition can move the unit out
                // of its old cell.
                lastPos.x = _pos.x;
                lastPos.y = _pos.y;
                // The position is rounded to two decimals with Math.Round's default half-to-even
                // rule, so 3.14159 becomes 3.14 and 0.125 becomes 0.12; clamping to the map bounds
                // happens after rounding.
                _pos.x = System.Math.Round(value.x * 100)/100;
                _pos.y = System.Math.Round(value.y * 100)/100;

                _pos.x = Math.Min(_pos.x, CSDataUtil.s_mapXmax);
                _pos.x = Math.Max(_pos.x, CSDataUtil.s_mapXmin);
                _pos.y = Math.Min(_pos.y, CSDataUtil.s_mapYmax);
                _pos.y = Math.Max(_pos.y, CSDataUtil.s_mapYmin);

                // Lua receives the curDir held at this moment, so a direction assigned after pos,
                // as Update does, reaches Lua only with the next position write.
                owner.LuaData.SyncFromCSharp(_pos.x, _pos.y, curDir.x, curDir.y, 0);

                if (owner.objType == CSCommonConst.CS_OBJ_TYPE_UNIT)
                {
                    // Only units have movers; for other objects these fields are never created,
                    // which is why the copy is guarded.
                    this.runMover.pos = _pos;
                    this.wanderMover.pos = _pos;
                    this.skillMover.pos = _pos;
                    this.followMover.pos = _pos;
                    this.followPatrolMover.pos = _pos;
                    this.posMover.pos = _pos;
                    this.roundWanderMover.pos = _pos;
                    this.circleMover.pos = _pos;
                }

                if (owner.objType == CSCommonConst.CS_OBJ_TYPE_UNIT)
                {
                    owner.mgr.csLog.LogBtlDetail("CSBUCMovement cellpartition UpdateUnitPos {0} {1} {2} {3} {4}", owner.netID, this._pos.x, this._pos.y, lastPos.x, lastPos.y);

                    owner.mgr.cellpartition.UpdateUnitPos(owner.netID, this._pos, this.lastPos);
                }
            }
        }

        protected CSPoint2D _pos;
        public CSPoint2D lastPos = new CSPoint2D();

        public double       skillMoveDurationLast;
        public CSPoint2D    curDir;

        private bool        isDead;

        private bool        mIsBuilding;

        private CSPoint2D   mPosDelta;
        private CSPoint2D   mPosMoveTarget;

        private double      mSkillMovePrepareTime;
        private double      mSkillMoveFullTime;

        public CSPoint2D    TargetMovePos;

        public void ClearGridBlock()
        {
            int x = 0, y = 0;
            CSBUCMoverBase.CSPointToPathFindPoint(blockPos, out x, out y);
			PathFinderDLL.ClearGridBlock(owner.mgr.GetMapMemIndex(), x, y, blockSize, (char)ownerAsBattleUnit.moveBlockFilter);
        }

        /// <summary>
        /// Marks blockSize cells around the unit, optionally shifted by twice the given delta, and
        /// records the point in blockPos for the matching ClearGridBlock.
        /// </summary>
        public void SetGridBlock(double deltaX = 0, double deltaY = 0)
        {
            int x = 0, y = 0;
            CSPoint2D delta = new CSPoint2D(deltaX, deltaY);
            blockPos = this.pos + delta * 2;
            CSBUCMoverBase.CSPointToPathFindPoint(blockPos, out x, out y);
            PathFinderDLL.SetGridBlock(owner.mgr.GetMapMemIndex(), x, y, (char)blockSize, (char)ownerAsBattleUnit.moveBlockFilter);
        }

        internal override void Update(double delta)
        {
            if(isDead)
            { 
                return;
            }

            // _OnUpdate runs before the mode is read, so a timer that expires this tick, such as a
            // skill-move prepare time, already selects the new mode for this tick's movement.
            this._OnUpdate(delta);

            // Non-unit objects stop here; they have no movers or grid block handling.
            if(ownerAsBattleUnit == null)
            {
                return;
            }
    
            bool buildingState = ownerAsBattleUnit.isBuilding;
            int movingState = owner.LuaData.GetUnitMoveMode();
            double skillMoveDuration = ownerAsBattleUnit.Movement.mSkillMoveDuration;

            // This is a rising-edge check. CalcSkillMoveTargetPos runs only on the tick the
            // skill-move duration goes from zero or less to positive, and on every other tick the
            // Lua target flag is cleared.
            if (skillMoveDurationLast <= 0 && skillMoveDuration > 0)
            {
                ownerAsBattleUnit.CalcSkillMoveTargetPos();
            }
            else
            {
                ownerAsBattleUnit.useSkillMoveTargetPosFromLua = false;
            }
            skillMoveDurationLast = skillMoveDuration;


            // Buildings never move. Their block is rebuilt with a size rounded to the nearest
            // whole number (un_size 3 gives (int)(4.24 + 0.5) = 4), and the method returns before
            // any mover runs.
            if (buildingState)
            {
                ClearGridBlock();
                double un_size = ownerAsBattleUnit.GetUnitAttr((int)csevent.csevent.att_type.un_size);
                blockSize = (int)(un_size * 2 / SQR2 + 0.5);
                SetGridBlock();
                return;
            }

            // Branches that clear the block before moving set it again afterwards at the new
            // position. The skill-move, wandering, teleport, stabbed and circular branches leave
            // the block where it was.
            if (movingState == CSCommonConst.CS_MOVE_STATE_SET_POS)
            {
                ClearGridBlock();
                posMover.Update(delta);
                this.pos = posMover.pos;
                this.curDir = posMover.curDir;
                UpdateCollide(delta);
				SetGridBlock();
            }
            else if (movingState == CSCommonConst.CS_MOVE_STATE_SKILL_MOVE)
            {
                // 技能移动
                skillMover.Update(delta);
                this.pos = skillMover.pos;
                this.curDir = skillMover.curDir;

                UpdateCollide(delta);
            }
            else if (movingState == CSCommonConst.CS_MOVE_STATE_FOLLOW_TEAM_PATROL)
            {
                // 跟随队友巡逻
                ClearGridBlock();
                followPatrolMover.Update(delta);
                this.pos = followPatrolMover.pos;
                this.curDir = followPatrolMover.curDir;

                UpdateCollide(delta);
				SetGridBlock();
            }
            else if (movingState == CSCommonConst.CS_MOVE_STATE_RUNNING)
            {
                // 跑步
                ClearGridBlock();
                // Attribute values at indices 52 and 38 are read as team_idx and the base of
                // alertRange. The early return skips a team_idx beyond the enemy base table.
                int team_idx = (int)ownerAsBattleUnit.AttrContainer.GetVal(52);
                double alertRange = ownerAsBattleUnit.AttrContainer.GetVal(38) * 2;
                if (team_idx > CSDataUtil.s_enemyBasePos.Length)
                    return;

                // The run mover is used when the unit has a target or is within alertRange of the
                // enemy base entry at team_idx - 1. Both sides of the comparison are squared, so
                // alertRange 10 means within 10 units.
                if (ownerAsBattleUnit.GetCurTarget() != null || CSPoint2D.DistanceSqr(CSDataUtil.s_enemyBasePos[team_idx - 1], this.pos) < alertRange * alertRange) 
                {
                    runMover.Update(delta);
                    this.pos = runMover.pos;
                    UpdateCollide(delta);
                    curDir = runMover.curDir;
                } 
                else 
                {
                    // 自己巡逻
                    ownerAsBattleUnit.wanderRadiusFactor = 0.3;
                    ownerAsBattleUnit.wanderDirFactor = 10;
                    // (team_idx % 2) + 1 picks the other team: 1 gives 2 and 2 gives 1. The unit
                    // faces that team's front unit, or the enemy base position when there is none.
                    CSBattleUnit frontEnemy = owner.mgr.GetTeamFrontUnit((int)(ownerAsBattleUnit.AttrContainer.GetVal(52)) % 2 + 1, ownerAsBattleUnit.targetFilter);
                    if (frontEnemy != null)
                    {
                        curDir = frontEnemy.GetCurPos() - this.pos;
                    }else
                    {
                        curDir = CSDataUtil.s_enemyBasePos[(int)ownerAsBattleUnit.AttrContainer.GetVal(52) - 1] - this.pos;
                    }
                    curDir.Normalize();
                    wanderMover.Update(delta);
                    var tmpPos = new CSPoint2D(_pos.x, _pos.y);
                    this.pos = wanderMover.pos;
                    UpdateCollide(delta);

                    double speed = ownerAsBattleUnit.AttrContainer.GetVal((int)csevent.csevent.att_type.mspd);
                    // Compares the squared distance moved this tick with speed / 4 * delta. With
                    // speed 4 and delta 0.1 the bound is 0.1, so a wander step longer than about
                    // 0.32 is kept and only the run mover's tick advances; otherwise the run mover
                    // takes over this tick.
                    if (CSPoint2D.DistanceSqr(tmpPos, this._pos) > speed / 4 * delta)
                    {
                        this.pos = wanderMover.pos;
                        runMover.UpdateTick(delta);
                    }else
                    {
                        runMover.Update(delta);
                        this.pos = runMover.pos;
                        UpdateCollide(delta);
                    }


                }
				SetGridBlock();
                curDir.Normalize();
            } 
            else if (movingState == CSCommonConst.CS_MOVE_STATE_FOLLOW_FRONT)
            {
                // 跟随最前的敌人
                ClearGridBlock();
                followMover.Update(delta);
                this.pos = followMover.pos;
                curDir = followMover.curDir;

                UpdateCollide(delta);
				SetGridBlock();
            } 
            else if (movingState == CSCommonConst.CS_MOVE_STATE_WANDERING)
            {
                wanderMover.Update(delta);
                this.pos = wanderMover.pos;
            } 
            else if (movingState == CSCommonConst.CS_MOVE_STATE_ROUND_WANDERING)
            {
                // 圆周巡逻
                ClearGridBlock();
                roundWanderMover.Update(delta);
                this.pos = roundWanderMover.pos;
                this.curDir = roundWanderMover.curDir;
				SetGridBlock();
            } else if (movingState == CSCommonConst.CS_MOVE_STATE_TELEPORT)
            {
                // 传送
                this.pos = ownerAsBattleUnit.teleportTargetPos;
            }
            else if (movingState == CSCommonConst.CS_MOVE_STATE_CUR_POS_STABBED)
            {
                // Reassigning the same position still runs the setter, so Lua, lastPos and the
                // cell partition are refreshed while the unit stays put.
                this.pos = this._pos;
            }
            else if (movingState == CSCommonConst.CS_MOVE_STATE_CIRCULAR)
            {
                // 绕圈
                circleMover.Update(delta);
                this.pos = circleMover.pos;
                UpdateCollide(delta);
            } 
            else 
            {
                // 不动就把自己当做障碍物
                logger.LogBtlDetail("CSBUCMovement:Update ClearGridBlock {0} ", owner.netID);
                // Any other mode, such as STAY or CUR_POS_JUMP_UP, treats the unit as an obstacle
                // and rebuilds its block from the current un_size with the same rounding as the
                // building case.
                ClearGridBlock();
                double un_size = ownerAsBattleUnit.GetUnitAttr((int)csevent.csevent.att_type.un_size);
                blockSize = (int)(un_size * 2 / SQR2 + 0.5);
                SetGridBlock();
            }
        }

        protected void GenerateUpdateCollideTick()
        {
            // Draws a random interval between 0.1 and 0.3 from the owner's random source.
            this.updateCollideTick = this.owner.csRamdom.GetDouble(0.1, 0.3);
        }

        internal override void Init(CSBattleObj owner)
        {
            base.Init(owner);
        }

        public void Init(CSPoint2D startPos, int teamIdx)
        {
            // Buffers and movers are created here rather than in Init(owner). The movers must
            // exist before the pos assignment below, because the setter writes into each of them.
            tmpNeighors         = new int[256];
            tmpAttackingUnits   = new int[256];

            this.mIsPosMoving = false;
            this.mIsPosMoving2 = false;
            this.mPosMovingTime = 0;
            this.mSkillMoveDuration = 0;

            if (owner.objType == CSCommonConst.CS_OBJ_TYPE_UNIT)
            {
                this.ownerAsBattleUnit = (owner as CSBattleUnit);

                this.runMover = new CSBUCRunMover(this.ownerAsBattleUnit);
                runMover.Init(startPos);
                this.wanderMover = new CSBUCWanderMover(this.ownerAsBattleUnit);
                this.skillMover = new CSBUCSkillMover(this.ownerAsBattleUnit);
                this.followMover = new CSBUCFollowMover(this.ownerAsBattleUnit);
                this.followPatrolMover = new CSBUCFollowPatrolMover(this.ownerAsBattleUnit);
                this.posMover = new CSBUCPosMover(this.ownerAsBattleUnit);
                this.roundWanderMover = new CSWanderInRoundMover(this.ownerAsBattleUnit);
                this.circleMover = new CSCircleMover(this.ownerAsBattleUnit);
            }

            // This first pos write syncs Lua with the curDir held before this call; the team
            // facing set below reaches Lua on a later sync. Team 1 faces +x, team 2 faces −x, and
            // any other value faces (0, −1).
            this.pos = startPos;
            if (teamIdx == 1)
            {
                this.curDir = new CSPoint2D(1, 0);
            } else if (teamIdx == 2) {
                this.curDir = new CSPoint2D(-1, 0);
            } else {
                this.curDir = new CSPoint2D(0, -1);
            }
            isDead = false;
        }

        internal override void OnActive(bool active)
        {
            if (owner.objType != CSCommonConst.CS_OBJ_TYPE_UNIT)
                return;

            base.OnActive(active);

            // 非激活状态下不会有障碍物
            if(!active)
            {
                this.ClearGridBlock();
            } else {
                // An active unit gets a block sized from GetDouble(4) and truncated without the +
                // 0.5, so 3 gives (int)4.24 = 4.
                var ub = owner as CSBattleUnit;
                blockSize = (int)(ub.GetDouble(4) * 2 / SQR2);
                SetGridBlock();
            }
        }

        /// <summary>
        /// A data change refreshes the run mover's ticks, and death freezes both Update and mode
        /// changes. A newly added HALT state stops the unit, and skill-move info starts a skill
        /// move.
        /// </summary>
        internal override void OnMessage(int msg, object param)
        {
            if (msg == CSBattleUnit.CSBUC_MSG_DATA_CHG)
            {
                this.runMover.RefreshTicks();
            }
            else if (msg == CSBattleUnit.CSBUC_MSG_DEAD)
            {
                isDead = true;
            }
            else if (msg == CSBattleUnit.CSBUC_MSG_SIMPSTATE_OP)
            {
                var param_statectrl_op = param as CSBUCMsgParamSimpStateOP;
                if (param_statectrl_op.stateID == CSBattleSSC.CSSSC_BATTLE_HALT && param_statectrl_op.haveState == true)
                {
                    this.MoveStop();
                }
            }
            else if (msg == CSBattleUnit.CSBUC_MSG_SKILL_MOVE_INFO)
            {
                // The param is cast directly and read at once, which matches the pooled parameter
                // objects that are recycled after 32 further allocations.
                var param_skill_move = (CSBUCMsgParamSkillMove)(param);
                CSPoint2D targetPos = param_skill_move.targetPos;
                CSPoint2D curPos = owner.GetCurPos();
                mSkillMoveDuration = param_skill_move.duration;
                bool useTargetPos = param_skill_move.useTargetPos;
                if (useTargetPos)
                {
                    owner.mgr.SetUnitSkillMoveTargetPos(owner.netID, targetPos.x, targetPos.y);    //将攻击时的目标位置存储至lua

                    CSPoint2D dic = targetPos - curPos;
                    curDir = dic;
                    curDir.Normalize();
                }

                // Without a prepare time the skill move starts now. Otherwise the unit stays, and
                // _OnUpdate switches to SKILL_MOVE when the stored prepare or full time runs out;
                // a positive full time also suppresses move events in _SetMoveMode.
                if (param_skill_move.prepareTime <= 0)
                {
                    this._SetMoveMode(CSCommonConst.CS_MOVE_STATE_SKILL_MOVE);
                }
                else
                {
                    this._SetMoveMode(CSCommonConst.CS_MOVE_STATE_STAY);
                    this.mSkillMovePrepareTime = param_skill_move.prepareTime;
                    this.mSkillMoveFullTime = param_skill_move.fullTime;
                }
            }
        }

        /// <summary>
        /// 碰撞点计算
        /// </summary>
        protected void UpdateCollideOne(CSBattleUnit neighbor, ref CSPoint2D newCurPos, double myRadius)
        {
            CSPoint2D neighborPos = neighbor.GetCurPos();
            double neighborRadiu = neighbor.GetUnitAttr((int)csevent.csevent.att_type.un_size) * COLLID_RADIU_RATIO;
            double colDistiance = CSPoint2D.Distance(newCurPos, neighborPos);
            // A zero distance is replaced only to avoid dividing by zero. The offset vector is
            // still zero, so a neighbour at exactly the same point does not move the unit.
            if (colDistiance == 0)
            {
                colDistiance = 0.1;
            }
            if (colDistiance < myRadius + neighborRadiu)
            {
                // Pushes newCurPos straight away from the neighbour by the overlap. With radii 1
                // and 1, this unit at (1.5, 0) and the neighbour at (0, 0), the distance is 1.5
                // and the overlap 0.5, so x becomes 1.5 + 1.5 / 1.5 * 0.5 = 2.0 and the circles
                // just touch.
                double minDistance = myRadius + neighborRadiu - colDistiance;
                newCurPos.x = newCurPos.x + (newCurPos.x - neighborPos.x) / colDistiance * minDistance;
                newCurPos.y = newCurPos.y + (newCurPos.y - neighborPos.y) / colDistiance * minDistance;
            }
        }

        /// <summary>
        /// Returns true when the neighbour should be ignored. If both sides block movement,
        /// neighbours whose unitType shares a bit with updateCollideFilter are ignored. If either
        /// side has block type NO, the neighbour is handled only when push_mbt_no is positive and
        /// the neighbour itself has block type NO.
        /// </summary>
        protected bool NoNeedUpdateCollide(CSBattleUnit neighbor, int push_mbt_no)
        {
            var belongToBlockTypeNone = ownerAsBattleUnit.moveBlockFilter == CSCommonConst.CS_MOVE_BLOCK_TYPE_NO;
            var neighborBelongToBlockTypeNone = neighbor.moveBlockFilter == CSCommonConst.CS_MOVE_BLOCK_TYPE_NO;

            if (!belongToBlockTypeNone && !neighborBelongToBlockTypeNone)
            {
                return ((neighbor.unitType & ownerAsBattleUnit.updateCollideFilter) != 0);
            }

            if (push_mbt_no > 0)
            {
                return neighbor.moveBlockFilter != CSCommonConst.CS_MOVE_BLOCK_TYPE_NO;
            }

            return true;
        }

        /// <summary>
        /// 采用极速算法，不修正速度方向，不考虑精度，一步到位
        /// </summary>
        protected void UpdateCollide(double deltaTime)
        {
            var resDesc = CSCGameDB.GetInstance().GetUnitSDesc(this.owner.resID);
            var attrDesc = CSCGameDB.GetInstance().GetUnitAttrDesc(this.owner.resID);

            // Skips units without a descriptor, units with block type NO whose push_mbt_no is 0,
            // and units whose attribute descriptor has mspd 0, so none of these are ever pushed.
            if (resDesc == null || (ownerAsBattleUnit.moveBlockFilter == CSCommonConst.CS_MOVE_BLOCK_TYPE_NO && resDesc.push_mbt_no == 0) || attrDesc.mspd == 0)
                return;

            double selfRadius = ownerAsBattleUnit.GetUnitAttr((int)csevent.csevent.att_type.un_size);
            double selfColWithRadiu = selfRadius * COLLID_RADIU_RATIO;
            int attackingUnitCount = 0;
            CSPoint2D newCurPos;
            newCurPos.x = pos.x;
            newCurPos.y = pos.y;

            // Neighbours are searched within the unit's own un_size around its position, among
            // normal units and buildings.
            var neiborCount = owner.mgr.cellpartition.GetUnitInCircle(pos.x, pos.y, 
                ownerAsBattleUnit.GetUnitAttr((int)csevent.csevent.att_type.un_size), ref tmpNeighors, 0, CSCommonConst.CS_UNIT_TYPE_NORMAL_UNIT | CSCommonConst.CS_UNIT_TYPE_BUILDING);

            for (int idx = 0; idx < neiborCount; ++idx)
            {
                // 跳过自己
                if (this.tmpNeighors[idx] == this.owner.netID) {
                    continue;
                }
                CSBattleUnit neighbor = owner.mgr.GetUnitByID(this.tmpNeighors[idx]);
                if (this.NoNeedUpdateCollide(neighbor, resDesc.push_mbt_no)) {
                    continue;
                }
                // Attacking units and buildings go to a second loop, so the final position is
                // corrected against them after all other neighbours.
                if (neighbor.StateCtrl.HasState(CSBattleSSC.CSSSC_BATTLE_ATTACKING) || neighbor.isBuilding)  
                {
                    tmpAttackingUnits[attackingUnitCount] = this.tmpNeighors[idx];
                    attackingUnitCount += 1;
                    continue;
                }
                UpdateCollideOne(neighbor, ref newCurPos, selfColWithRadiu);
            }

            for (int i = 0; i < attackingUnitCount; i++)
            {
                CSBattleUnit neighbor = owner.mgr.GetUnitByID(this.tmpAttackingUnits[i]);
                UpdateCollideOne(neighbor, ref newCurPos, selfColWithRadiu);
            }

            int x, y;
            CSBUCMoverBase.CSPointToPathFindPoint(newCurPos, out x, out y);
            // The pushed point is taken only if it differs from pos and its grid point is not
            // inside a static block for a footprint of ceil(un_size * 2) under the unit's block
            // filter. Otherwise the unit stays where the mover put it.
            if (!newCurPos.Equals( pos) && ! owner.mgr.pathFinder.isPtInStaticBlock(x, y, (char)(System.Math.Ceiling(ownerAsBattleUnit.LuaData.GetUnitAttr((int)csevent.csevent.att_type.un_size)*2)), (char)ownerAsBattleUnit.moveBlockFilter))
            {
                pos = newCurPos;
            }
        }

        internal void InitLuaData()
        {
            // The block size is truncated without the + 0.5, so un_size 3 gives 4.
            blockSize = (int)((owner.LuaData.GetUnitAttr((int)csevent.csevent.att_type.un_size)) * 2f / SQR2);
            SetGridBlock();
        }

        public void SetRoundWanderInfos(CSPoint2D center, double radius)
        {
            roundWanderMover.moveCenter = center;
            roundWanderMover.moveRadius = radius;
        }

        public void SetCircleMoverInfos(CSPoint2D center, double speed)
        {
            // startPos comes from the circle mover's own pos, which the pos setter keeps equal to
            // the unit's position, so the circle starts where the unit stands with totalTime back
            // at 0.
            circleMover.center = center;
            circleMover.speed = speed;
            circleMover.totalTime = 0;
            circleMover.startPos = circleMover.pos;
        }

        /// <summary>
        /// The mode lives in Lua data, and any change is dropped when the unit is dead. Otherwise a
        /// move event is queued unless a skill-move full time is still running. The mode is then
        /// written only while neither position-move flag is set, so a flagged MoveToPos or
        /// MoveToPos2 keeps its mode even though the event was queued.
        /// </summary>
        private void _SetMoveMode(int newMode)
        {
            if (isDead)
                return;

            if (owner.LuaData.GetUnitMoveMode() != newMode)
            {
                if (mSkillMoveFullTime <= 0)
                {
                    owner.EventQueue.LuaCSEID_MOVE();
                }

                if (this.mIsPosMoving || this.mIsPosMoving2)
                    return;

                owner.LuaData.SetUnitMoveMode(newMode);
            }
        }

        private void _SendMsg(int msg)
        {
            
        }

        private void _OnUpdate(double deltaTime)
        {
            // The skill-move timers count down together. With duration 1.0, prepare 0.25 and delta
            // 0.1, prepare goes 0.15, 0.05, −0.05, so SKILL_MOVE is set on the third tick. The
            // stop message is sent once the duration reaches zero or below, around the tenth tick.
            if (mSkillMoveDuration > 0)
            {
                mSkillMoveDuration -= deltaTime;

                if (mSkillMovePrepareTime > 0)
                {
                    mSkillMovePrepareTime -= deltaTime;
                    if (mSkillMovePrepareTime <= 0)
                    {
                        _SetMoveMode(CSCommonConst.CS_MOVE_STATE_SKILL_MOVE);
                    }
                }

                if (mSkillMoveFullTime > 0)
                {
                    mSkillMoveFullTime -= deltaTime;
                    if (mSkillMoveFullTime <= 0)
                    {
                        _SetMoveMode(CSCommonConst.CS_MOVE_STATE_SKILL_MOVE);
                    }
                }

                if (mSkillMoveDuration <= 0)
                {
                    owner.SendMsg(BattleMsgDefine.CSBATTLE_MSG_BATTLE_STOP_SKILL_MOVE);
                }
            }

            if (mIsPosMoving)
            {
                bool bFinish = false;
                // A position move ends within distance 1 of the target (squared distance ≤ 1) or
                // when HALT is present. Finishing sends POS_MOVING_EVT, adds HALT if missing, and
                // clears the flag before setting STAY so that write is not blocked.
                if (CSPoint2D.DistanceSqr(this.pos, mPosMoveTarget) <= 1 ||
                    owner.LuaData.HasSimpleState(CSBattleSSC.CSSSC_BATTLE_HALT))
                {
                    bFinish = true;
                }

                if (bFinish)
                {
                    this.owner.SendMsg(CSBattleUnit.CSBUC_MSG_POS_MOVING_EVT);
                    if (!owner.LuaData.HasSimpleState(CSBattleSSC.CSSSC_BATTLE_HALT))
                    {
                        ownerAsBattleUnit.StateCtrl.SetSimpleState(CSBattleSSC.CSSSC_BATTLE_HALT);
                    }
                    this.mIsPosMoving = false;
                    this.mPosMovingTime = 0;
                    this._SetMoveMode(CSCommonConst.CS_MOVE_STATE_STAY);
                }
            }
            else if (mPosMovingTime > 0)
            {
                // The timed move from MoveToPosOnTime ends with MoveStop once its time is used up;
                // the timer only counts while mIsPosMoving is false.
                mPosMovingTime -= deltaTime;
                if (mPosMovingTime <= 0)
                {
                    this.MoveStop();
                }
            }
        }

        internal void MoveWithPath()
        {
            this.owner.SendMsg(BattleMsgDefine.CSBATTLE_MSG_BATTLE_STOP_TAR_MOVE);

            ownerAsBattleUnit.SkillInstPool.OnBreak(CSCommonConst.CS_SKILL_BREAK_BY_MOVE);
            this._SetMoveMode(CSCommonConst.CS_MOVE_STATE_RUNNING);
        }

        public void MoveToFrontUnit()
        {
            this.owner.SendMsg(BattleMsgDefine.CSBATTLE_MSG_DBG_SET_MOVE_TO_FRONT);

            ownerAsBattleUnit.SkillInstPool.OnBreak(CSCommonConst.CS_SKILL_BREAK_BY_MOVE);
            this._SetMoveMode(CSCommonConst.CS_MOVE_STATE_FOLLOW_FRONT);
        }

        /// <summary>
        /// _SetMoveMode runs before the new flags are stored, so it sees the previous move's flags.
        /// While an earlier MoveToPos or MoveToPos2 is still flagged the new mode is not written,
        /// although the flags below are replaced anyway.
        /// </summary>
        private void _MoveImpl(CSPoint2D posMoveTarget, int moveMode, bool isPosMoving, bool isPosMoving2, double posMovingTime)
        {
            this.owner.SendMsg(BattleMsgDefine.CSBATTLE_MSG_DBG_SET_MOVE_TO_POS);

            ownerAsBattleUnit.SkillInstPool.OnBreak(CSCommonConst.CS_SKILL_BREAK_BY_MOVE);
            this.mPosMoveTarget         = posMoveTarget;
            this._SetMoveMode(moveMode);
            this.mIsPosMoving           = isPosMoving;
            this.mIsPosMoving2          = isPosMoving2;
            this.mPosMovingTime         = posMovingTime;
            ownerAsBattleUnit.SetPosMoveTargetPos(posMoveTarget.x, posMoveTarget.y);
        }

        /// <summary>
        /// Ends on arrival or HALT through _OnUpdate, which then sets HALT on the unit.
        /// </summary>
        public void MoveToPos(CSPoint2D pos)
        {
            _MoveImpl(pos, CSCommonConst.CS_MOVE_STATE_SET_POS, true, false, 0);
        }

        /// <summary>
        /// Sets no flag and no timer, so nothing in _OnUpdate ends this move; only a later mode
        /// change does.
        /// </summary>
        public void MoveToPosCanStop(CSPoint2D pos)
        {
            _MoveImpl(pos, CSCommonConst.CS_MOVE_STATE_SET_POS, false, false, 0);
        }

        /// <summary>
        /// Ends through MoveStop in _OnUpdate once Update deltas have used up time.
        /// </summary>
        public void MoveToPosOnTime(CSPoint2D pos, double time)
        {
            _MoveImpl(pos, CSCommonConst.CS_MOVE_STATE_SET_POS, false, false, time);
        }

        /// <summary>
        /// While the mode stays TELEPORT, Update places the unit at teleportTargetPos on every
        /// tick.
        /// </summary>
        public void TeleportToPos(CSPoint2D pos)
        {
            _MoveImpl(pos, CSCommonConst.CS_MOVE_STATE_TELEPORT, false, false, 0);
            ownerAsBattleUnit.SetTeleportPos(pos.x, pos.y);
        }

        public void TeleportToPos(double x, double y)
        {
            TeleportToPos(new CSPoint2D(x, y));
        }

        /// <summary>
        /// _OnUpdate never clears mIsPosMoving2; StopMoveToPos, StabbedAtCurPos or JumpUpAtCurPos
        /// do. Until then it blocks every mode write in _SetMoveMode.
        /// </summary>
        public void MoveToPos2(CSPoint2D pos)
        {
            _MoveImpl(pos, CSCommonConst.CS_MOVE_STATE_SET_POS, false, true, 0);
        }

        public void StopMoveToPos()
        {
            this.owner.SendMsg(BattleMsgDefine.CSBATTLE_MSG_DBG_SET_STOP_MOVE_TO_POS);

            // The flags are cleared before the mode write, so STAY is applied even during a
            // position move.
            this.mIsPosMoving = false;
            this.mIsPosMoving2 = false;
            this.mPosMovingTime = 0;
            this._SetMoveMode(CSCommonConst.CS_MOVE_STATE_STAY);
        }

        public void MoveInRound(CSPoint2D center, double radius)
        {
            this.owner.SendMsg(BattleMsgDefine.CSBATTLE_MSG_BATTLE_STOP_TAR_MOVE);

            ownerAsBattleUnit.SkillInstPool.OnBreak(CSCommonConst.CS_SKILL_BREAK_BY_MOVE);
            this.SetRoundWanderInfos(center, radius);
            this._SetMoveMode(CSCommonConst.CS_MOVE_STATE_ROUND_WANDERING);
        }

        public void MoveStop()
        {
            // The position-move flags are left as they are, so during a flagged position move the
            // STAY write is skipped.
            this.StopAtPosition(pos);
            this._SetMoveMode(CSCommonConst.CS_MOVE_STATE_STAY);
        }

        public void MoveToTeamFrontPatrol()
        {
            this.owner.SendMsg(BattleMsgDefine.CSBATTLE_MSG_DBG_SET_MOVE_TO_TEAM_FRONT_PATROL);

            this._SetMoveMode(CSCommonConst.CS_MOVE_STATE_FOLLOW_TEAM_PATROL);
        }

        public void StabbedAtCurPos()
        {
            ownerAsBattleUnit.SkillInstPool.OnBreak(CSCommonConst.CS_SKILL_BREAK_BY_MOVE);

            this.StopAtPosition(this.pos);
            this._SetMoveMode(CSCommonConst.CS_MOVE_STATE_CUR_POS_STABBED);

            // The flags are cleared after the mode write, which therefore still sees any earlier
            // position-move flag.
            this.mIsPosMoving = false;
            this.mIsPosMoving2 = false;
            this.mPosMovingTime = 0;
        }

        public void JumpUpAtCurPos()
        {
            ownerAsBattleUnit.SkillInstPool.OnBreak(CSCommonConst.CS_SKILL_BREAK_BY_MOVE);
            this.StopAtPosition(this.pos);
            this._SetMoveMode(CSCommonConst.CS_MOVE_STATE_CUR_POS_JUMP_UP);

            this.mIsPosMoving = false;
            this.mIsPosMoving2 = false;
            this.mPosMovingTime = 0;
        }

        public void MoveByCircle(CSPoint2D center, double speed)
        {
            this.owner.SendMsg(BattleMsgDefine.CSBATTLE_MSG_BATTLE_STOP_TAR_MOVE);

            ownerAsBattleUnit.SkillInstPool.OnBreak(CSCommonConst.CS_SKILL_BREAK_BY_MOVE);
            this.SetCircleMoverInfos(center, speed);
            this._SetMoveMode(CSCommonConst.CS_MOVE_STATE_CIRCULAR);
        }

        public void StopAtPosition(CSPoint2D point)
        {
            // Goes through the pos setter, so the stop point is rounded and clamped before the
            // stopped message is sent.
            this.pos = point;
            this.owner.SendMsg(BattleMsgDefine.CSBATTLE_MSG_UNIT_MOVING_STOPED);
        }

        public void StopAtPosition(double x, double y)
        {
            StopAtPosition(new CSPoint2D(x, y));
        }

        // Turns to face targetPos; the facing stays when the target is the current position.
        public void LookAt(CSPoint2D targetPos)
        {
            if (!targetPos.Equals(pos))
            {
                curDir = targetPos - pos;
                curDir.Normalize();
            }
            // Lua is synced even when the direction is unchanged.
            owner.LuaData.SyncFromCSharp(_pos.x, _pos.y, curDir.x, curDir.y, 0);
        }

        private void _UpdatePositionFromCSharp()
        {
        }

        public void ClearTargetMovePos()
        {
            this.TargetMovePos.x = 0;
            this.TargetMovePos.y = 0;
        }

        public bool IsAtTargetMovePos()
        {
            // The cleared (0, 0) value counts as no target, so a target at exactly the origin
            // never reports as reached. Otherwise arrival means a squared distance under 0.1,
            // about 0.32 units.
            if (this.TargetMovePos.IsZero()) {
                return false;
            }
            return CSPoint2D.DistanceSqr(this.pos, this.TargetMovePos) < 0.1;
        }

        public bool IsPosMoving()
        {
            return mIsPosMoving || mIsPosMoving2;
        }

        public void SetTargetMovePos(CSPoint2D pos)
        {
            TargetMovePos = pos;
        }

        public CSPoint2D SetTargetMovePos()
        {
            return TargetMovePos;
        }
	}
}

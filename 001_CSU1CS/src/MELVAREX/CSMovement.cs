/*
 * Owns a battle object's position and facing. Every write to pos rounds to two decimals and syncs
 * position and direction to Lua; for units it also updates the spatial partition and the skill
 * mover. Skill moves arrive as SKILL_MOVE messages: the target is checked against blocked grid
 * cells, then after an optional prepare time the mode switches to skill move, and _OnUpdate counts
 * the duration down until SKILL_MOVE_END. Other move requests only set a move mode through
 * _SetMoveMode, which ignores dead units and repeated modes. Init(startPos, teamIdx) must run
 * before Update or any pos write.
 */
using System;
using System.Runtime.CompilerServices;
namespace MELVAREX
{
	public class CSMovement : CSBUCBase
	{
		public CSMovement ()
		{
		}

		public CSPoint2D lastPos = new CSPoint2D();
		/// <summary>
		/// Hides the base pos. The setter copies the old value into lastPos first so the partition
		/// update gets both points; 1.234 is stored as 1.23.
		/// </summary>
		public new CSPoint2D pos {
			get {
				return _pos;
			}
			protected set {
				lastPos.x = _pos.x;
				lastPos.y = _pos.y;
				_pos.x = Math.Round (value.x * 100) / 100;
				_pos.y = Math.Round (value.y * 100) / 100;
                // Sends whatever curDir holds at this moment, so a direction assigned after pos,
                // as in Update, reaches Lua only at the next sync.
                owner.LuaData.SyncFromCSharp(_pos.x, _pos.y, curDir.x, curDir.y, 0);
                if (owner.resID == 13060)
                {
                    WELLANOLogBase.LogErr("set     pos ");
                }
                if (owner.objType == CSBattleObj.OBJ_TYPE.OBJ_UNIT)
				{
					owner.mgr.csLog.LogBtlDetail("CSBUCMovement cellpartition UpdateUnitPos {0} {1} {2} {3} {4}",
						owner.netID, _pos.x, _pos.y, lastPos.x, lastPos.y);
					owner.mgr.cellpartition.UpdateUnitPos(owner.netID, _pos, lastPos);
					// Keeps the skill mover starting from the live position.
					skillMover.pos = _pos;
				}
			}
		}

		/// <summary>
		/// An equal target leaves curDir unchanged instead of normalizing a zero vector; the sync
		/// is sent either way.
		/// </summary>
		public void LookAt(CSPoint2D targetPos)
		{
			if (!targetPos.Equals(pos))
			{
				curDir = targetPos - pos;
				curDir.Normalize();
			}
			owner.LuaData.SyncFromCSharp(_pos.x, _pos.y, curDir.x, curDir.y, 0);
			
		}

        /// <summary>
        /// Skipped once dead or for non-unit owners. The mode is read before _OnUpdate, so a
        /// prepare timer that switches to skill move this frame moves the unit only from the next
        /// frame.
        /// </summary>
        internal override void Update(double delta)
        {
			if (isDead)
			{
				return;
			}
            if (ownerAsBattleUnit == null)
            {
                return;
            }
			int moveMode = owner.LuaData.GetUnitMoveMode();
			double oldSkillLstTime = ownerAsBattleUnit.Movement.mSkillMoveDuration;
			_OnUpdate(delta);
			if (moveMode == (int)UNIT_MOVE_MODE.MM_SKILLMOVE)	
			{
				skillMover.Update(delta);
				pos  = skillMover.pos;
				curDir = skillMover.curDir;
			}
        }

        protected void GenerateUpdateCollideTick()
		{
			// Random 0.1 to 0.3 seconds.
			updateCollideTick = owner.csRamdom.GetDouble(0.1, 0.3);
        }

		internal override void Init(CSBattleObj owner)
		{
			base.Init(owner);

		}
		/// <summary>
		/// The skill mover has to exist before pos is first assigned, because the setter writes
		/// skillMover.pos for units. Team 1 faces +x, team 2 faces -x, and others face (0,-1); the
		/// first sync still carries the previous curDir.
		/// </summary>
		public void Init(CSPoint2D startPos, int teamIdx)
		{
			tmpNeighors = new int[256];
			tmpAttackingUnits = new int[256];
			mSkillMoveDuration = 0;
            if (owner.objType == CSBattleObj.OBJ_TYPE.OBJ_UNIT)
            {
				ownerAsBattleUnit = owner as CSBattleUnit;
				skillMover = new CSBUCSkillMover (ownerAsBattleUnit);
			}
			pos = startPos;
			if (teamIdx == 1)
			{
				curDir = new CSPoint2D(1, 0);
			}
			else if (teamIdx == 2)
			{
				curDir = new CSPoint2D(-1, 0);
			}
			else
			{
				curDir = new CSPoint2D(0, -1);
			}
			isDead = false;
		}

        internal override void OnActive(bool active)
        {
            if (owner.objType != CSBattleObj.OBJ_TYPE.OBJ_UNIT)
            {
                return;
            }
            base.OnActive(active);
        }

        internal override void OnMessage(int msg, object param)
		{
            // isDead blocks Update and every later _SetMoveMode call.
            if (msg == (int)MSG_TYPE.UNIT_DIE)
			{
				isDead = true;
			}
            else if(msg == (int)MSG_TYPE.SIMP_STATE_OP)
            {
                CSBUCMsgParamSimpStateOP param1 = param as CSBUCMsgParamSimpStateOP;

                // Only gaining a stun stops movement; losing it does nothing here.
                if ((param1.stateID == (int)SIMP_STATE.SS_STUNNED) && param1.haveState)
                {
                    MoveStop();
                }
            }
            else if(msg == (int)MSG_TYPE.SKILL_MOVE)
            {
                CSBUCMsgParamSkillMove param1 = (CSBUCMsgParamSkillMove)param;
                CSPoint2D targetPos = param1.targetPos;
                CSPoint2D curPos = owner.GetCurPos();
                // The duration counts from now and includes any prepare time, since _OnUpdate
                // decrements both together: duration 1.0 with prepare 0.3 gives 0.7 seconds of
                // actual skill movement.
                mSkillMoveDuration = param1.duration ;
                bool noNeedCheckBlock = param1.useTargetPos;
                //技能移动  需要进行二次确认  是否可以移动到这一点
                if (noNeedCheckBlock)
                {
                    var gggConfig = CSCGameDB.GetInstance().GetTestConf().gggMapCfg;
                    // The target cell is clamped into the board and floored; if that cell's block
                    // value is nonzero the unit stays where it is, otherwise it lands on the
                    // cell's world position.
                    CSPoint2D tempGrid = CSLuaUtil.CalcGridPosByWorldPos(targetPos, (owner as CSBattleUnit).chessBoardIdx);
                    //到地图框框界限以后进行微调
                    if (tempGrid.x >= gggConfig.GRID_ROW_NUM)
                    {
                        tempGrid.x = gggConfig.GRID_ROW_NUM - 1;
                    }
                    if (tempGrid.y >= gggConfig.GRID_COLUMN_NUM)
                    {
                        tempGrid.y = gggConfig.GRID_COLUMN_NUM - 1;
                    }
                    if (tempGrid.x < 0)
                    {
                        tempGrid.x = 0;
                    }
                    if (tempGrid.y < 0)
                    {
                        tempGrid.y = 0;
                    }
                    tempGrid.y = Math.Floor(tempGrid.y);
                    tempGrid.x = Math.Floor(tempGrid.x);

                    CSCGGGPathFinder tempPathFinder = owner.mgr.gggPathFinder;
                    int chessBoardIdx = (owner as CSBattleUnit).chessBoardIdx;
                    if (tempPathFinder.GetGridBlockVal(chessBoardIdx, (int)tempGrid.x, (int)tempGrid.y) == 0)
                    {
                        targetPos = CSLuaUtil.CalcWorldPosByGridPos(tempGrid, chessBoardIdx);
                    }
                    else
                    {
                        targetPos = curPos;
                    }
                    // The corrected target is reported to the manager and the unit turns toward
                    // it.
                    owner.mgr.SetUnitSkillMoveTargetPos(owner.netID, targetPos.x, targetPos.y);
                    CSPoint2D originalDir = targetPos - curPos;
                    curDir = originalDir;
                    curDir.Normalize();
                }
                // With no prepare time the skill move starts now; otherwise the mode is cleared
                // and _OnUpdate starts it when prepareTime runs out.
                if(param1.prepareTime <= 0)
                {
                    
				    _SetMoveMode ((int)UNIT_MOVE_MODE.MM_SKILLMOVE);
                    ownerAsBattleUnit.StateCtrl.SetSimpleState(SIMP_STATE.SS_NOMOVE);
                    ownerAsBattleUnit.StateCtrl.SetSimpleState(SIMP_STATE.SS_NORETC4LEADER);
				}
				else
				{
					_SetMoveMode ((int)UNIT_MOVE_MODE.MM_NONE);
					skillMovePrepareTime = param1.prepareTime;
					skillMoveFullTime = param1.fullTime;
				}
            }
        }

		/// <summary>
		/// Runs only while a skill move is pending. When either countdown crosses zero, the mode
		/// switches to skill move and the no-move states are set; when the duration ends,
		/// SKILL_MOVE_END is sent and those states are removed.
		/// </summary>
		private void _OnUpdate(double deltaTime)
		{
			if(mSkillMoveDuration > 0)
			{
				mSkillMoveDuration -= deltaTime;
				if (skillMovePrepareTime > 0)
				{
					skillMovePrepareTime -= deltaTime;
					if (skillMovePrepareTime <= 0)
					{
						_SetMoveMode ((int)UNIT_MOVE_MODE.MM_SKILLMOVE);
						ownerAsBattleUnit.StateCtrl.SetSimpleState(SIMP_STATE.SS_NOMOVE);
						ownerAsBattleUnit.StateCtrl.SetSimpleState(SIMP_STATE.SS_NORETC4LEADER);
					}
				}
				if (skillMoveFullTime > 0)
				{
					skillMoveFullTime -= deltaTime;
					// While skillMoveFullTime is positive, _SetMoveMode also holds back the Lua
					// move event.
					if (skillMoveFullTime <= 0)
					{
						_SetMoveMode ((int)UNIT_MOVE_MODE.MM_SKILLMOVE);
						ownerAsBattleUnit.StateCtrl.SetSimpleState(SIMP_STATE.SS_NOMOVE);
						ownerAsBattleUnit.StateCtrl.SetSimpleState(SIMP_STATE.SS_NORETC4LEADER);
					}
				}
				if(mSkillMoveDuration <= 0)
				{
					owner.SendMsg ((int)MSG_TYPE.SKILL_MOVE_END, null);
					ownerAsBattleUnit.StateCtrl.RemoveSimpleState(SIMP_STATE.SS_NOMOVE, false);
					ownerAsBattleUnit.StateCtrl.RemoveSimpleState(SIMP_STATE.SS_NORETC4LEADER, false);
				}
			}
        }

        /// <summary>
        /// Pushes newCurPos straight away from the neighbor by the overlap: radii 0.5 and 0.5 at
        /// distance 0.6 overlap by 0.4, so the point moves 0.4 further out, to distance 1.0.
        /// </summary>
        protected void UpdateCollideOne(CSBattleUnit neighbor, ref CSPoint2D newCurPos, double myRadius)
        {
            CSPoint2D neighborPos = neighbor.GetCurPos();
            double neighborRadius = neighbor.GetUnitAttr((int)UNIT_ATTR.RADIU) * COLLID_RADIU_RATIO;
            double distToNeighbor = CSPoint2D.Distance(newCurPos, neighborPos);
            // Avoids dividing by zero; with both points equal, the push offset is still zero.
            if (distToNeighbor == 0)
            {
                distToNeighbor = 0.1;
            }
            if (distToNeighbor < myRadius + neighborRadius)
            {
                double hitDist = (myRadius + neighborRadius - distToNeighbor);
                newCurPos.x += (newCurPos.x - neighborPos.x) / distToNeighbor * hitDist;
                newCurPos.y += (newCurPos.y - neighborPos.y) / distToNeighbor * hitDist;
            }
        }


		/// <summary>
		/// Returns true when the neighbor can be ignored. If neither unit uses UNIT blocking, the
		/// neighbor is ignored when its unit type shares bits with the owner's filter; otherwise it
		/// is ignored unless push_mbt_no is positive and the neighbor uses UNIT blocking.
		/// </summary>
		protected bool NoNeedUpdateCollide(CSBattleUnit neighbor, int push_mbt_no)
		{               
          if (ownerAsBattleUnit.moveBlockFilter != CSBattleUnit.MOVE_BLOCK_TYPE.UNIT && neighbor.moveBlockFilter != CSBattleUnit.MOVE_BLOCK_TYPE.UNIT)
          {
               return (neighbor.unitType & ownerAsBattleUnit.updateCollideFilter) != 0;                 
          }
          if (push_mbt_no > 0)
          {
               return !(neighbor.moveBlockFilter == CSBattleUnit.MOVE_BLOCK_TYPE.UNIT);
          }
          else
          {
           return true;
          }
        }

        /// <summary>
        /// blockSize is the side of the square that fits in the unit's circle, truncated: radius
        /// 1.5 gives 3 / 1.414, stored as 2.
        /// </summary>
        internal void InitLuaData()
        {
			//用于地图格子使用
			blockSize = (int)(owner.LuaData.GetUnitAttr((int)UNIT_ATTR.RADIU) * 2 / SQR2);
		}

        //unit ai中的技能移动切换
        void _SetMoveMode(int newMode)
        {
			if(isDead == true)
			{
				return;
			}
            if (owner.LuaData.GetUnitMoveMode() != newMode)
            {
				if(skillMoveFullTime <= 0)
				{
					owner.EventQueue.LuaCSEID_MOVE();
				}
                owner.LuaData.SetUnitMoveMode(newMode);

            }
        }

        void _SendMsg(int msg)
        {
        }

        internal void MoveWithPath()
        {

        }

        public void MoveToFrontUnit()
        {
            owner.SendMsg((int)MSG_TYPE.START_MOVE_TO_FRONT, null);
            ownerAsBattleUnit.SkillInstPool.OnBreak((int)SKILL_BREAK_TYPE.MOVE);
            _SetMoveMode((int)UNIT_MOVE_MODE.MM_MOVETOFUNIT);
        }

		/// <summary>
		/// Signals the start, breaks skills that movement interrupts, then records the target
		/// locally and on the unit.
		/// </summary>
		private void _MoveImpl(CSPoint2D posMoveTarget, int moveMode, 
			bool isPosMoving, bool isPosMoving2, double posMovingTime)
		{
			owner.SendMsg((int)MSG_TYPE.START_MOVE_TO_POS, null);
			ownerAsBattleUnit.SkillInstPool.OnBreak((int)SKILL_BREAK_TYPE.MOVE);
            mPosMoveTarget = posMoveTarget;
            _SetMoveMode(moveMode);
            ownerAsBattleUnit.SetPosMoveTargetPos(posMoveTarget.x, posMoveTarget.y);
		}

        public void MoveToPos(CSPoint2D pos)
        {
			_MoveImpl(pos, (int)UNIT_MOVE_MODE.MM_MOVETOPOS, true, false, 0);
        }

		public void MoveToPosCanStop(CSPoint2D pos)
		{
			_MoveImpl(pos, (int)UNIT_MOVE_MODE.MM_MOVETOPOS, false, false, 0);
		}

		public void MoveToPosOnTime(CSPoint2D pos, double time)
		{
		}

		/// <summary>
		/// Also hands the position to the unit as its teleport point.
		/// </summary>
		public void TeleportToPos(CSPoint2D pos)
		{
			_MoveImpl(pos, (int)UNIT_MOVE_MODE.MM_TELEPORT, false, false, 0);
			ownerAsBattleUnit.SetTeleportPos(pos.x, pos.y);
		}

        public void TeleportToPos(double x, double y)
        {
			TeleportToPos (new CSPoint2D (x, y));
        }

        public void MoveToPos2(CSPoint2D pos)
        {
        }

        public void StopMoveToPos()
        {
            owner.SendMsg((int)MSG_TYPE.END_MOVE_TO_POS, null);
            _SetMoveMode((int)UNIT_MOVE_MODE.MM_NONE);
        }

        public void MoveInRound(CSPoint2D center, double radius)
        {
            owner.SendMsg((int)MSG_TYPE.END_ATTACK, null);
            ownerAsBattleUnit.SkillInstPool.OnBreak((int)SKILL_BREAK_TYPE.MOVE);
            _SetMoveMode((int)UNIT_MOVE_MODE.MM_MOVETOROUND);
        }

        /// <summary>
        /// For units, StopAtPosition already sets mode none, so the following call changes nothing
        /// for them.
        /// </summary>
        public void MoveStop()
        {
            StopAtPosition(pos);
            _SetMoveMode((int)UNIT_MOVE_MODE.MM_NONE);
        }

        public void MoveToTeamFrontPatrol()
        {
        }

        /// <summary>
        /// StopAtPosition sets mode none first, so the stabbed mode must be set after it; the pass
        /// through none can raise its own Lua move event.
        /// </summary>
        public void StabbedAtCurPos()
        {
            ownerAsBattleUnit.SkillInstPool.OnBreak((int)SKILL_BREAK_TYPE.MOVE);
            StopAtPosition(pos);
            _SetMoveMode((int)UNIT_MOVE_MODE.MM_TEN_STABBED);
        }

        public void JumpUpAtCurPos()
        {
            ownerAsBattleUnit.SkillInstPool.OnBreak((int)SKILL_BREAK_TYPE.MOVE);
            StopAtPosition(pos);
            _SetMoveMode((int)UNIT_MOVE_MODE.MM_UP);
        }

        public void MoveByCircle(CSPoint2D center, double speed)
        {
            owner.SendMsg((int)MSG_TYPE.END_ATTACK, null);
            ownerAsBattleUnit.SkillInstPool.OnBreak((int)SKILL_BREAK_TYPE.MOVE);
            _SetMoveMode((int)UNIT_MOVE_MODE.MM_MOVEBYCIRCLE);

        }

        /// <summary>
        /// Writes pos through the setter, so Lua and the partition see the new point; units drop to
        /// mode none, and POS_MOVE_END goes out for every object.
        /// </summary>
        public void StopAtPosition(CSPoint2D point)
        {
            pos = point;
            if (owner.objType == CSBattleObj.OBJ_TYPE.OBJ_UNIT)
            {
                _SetMoveMode((int)UNIT_MOVE_MODE.MM_NONE);
            }
            owner.SendMsg((int)MSG_TYPE.POS_MOVE_END, null);
        }

        public void StopAtPosition(double x, double y)
        {
            StopAtPosition(new CSPoint2D(x, y));
        }

        void _UpdatePositionFromCSharp()
        {
        }
            
        public void ClearTargetMovePos()
        {
            TargetMovePos.x = 0;
            TargetMovePos.y = 0;
        }

        /// <summary>
        /// A zero point counts as no target; otherwise arrival means squared distance under 0.1,
        /// about 0.316 units.
        /// </summary>
        public bool IsAtTargetMovePos()
        {
            if(TargetMovePos.IsZero())
            {
                return false;
            }
            return CSPoint2D.DistanceSqr(pos, TargetMovePos) < 0.1;
        }

        public bool IsPosMoving()
        {
            return false;
        }

        public void SetTargetMovePos(CSPoint2D pos)
        {
            TargetMovePos = pos;
        }
        /// <summary>
        /// Returns the stored target; it does not set it.
        /// </summary>
        public CSPoint2D SetTargetMovePos()
        {
            return TargetMovePos;
        }

        /// <summary>
        /// Remaining seconds of the current skill move; read by the skill mover.
        /// </summary>
        public double mSkillMoveDuration { get; protected set; }
        public CSPoint2D curDir;
        protected double updateCollideTick = 0;
		public CSPoint2D blockPos;
		public int blockSize;
		protected CSPoint2D _pos;

        public CSPoint2D mSkillMoveTargetPos { get; protected set; }
		public double skillMoveDurationLast;
		private CSBattleUnit ownerAsBattleUnit = null;
        private CSBUCSkillMover skillMover = null;

        private bool isDead = false;
        private int[] tmpNeighors = null;
		private int[] tmpAttackingUnits = null;
		/// <summary>
		/// Used by InitLuaData to derive blockSize.
		/// </summary>
		public static readonly double SQR2 = 1.4142135;

        private bool mIsBuilding = false;
        CSPoint2D mPosDelta;
        CSPoint2D mPosMoveTarget;

		double skillMovePrepareTime;
		double skillMoveFullTime;

        public CSPoint2D TargetMovePos;

		private static readonly double COLLID_RADIU_RATIO = 1;
    }
}

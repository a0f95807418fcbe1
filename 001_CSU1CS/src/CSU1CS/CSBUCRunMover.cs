/*
 * Path-following mover that drives a unit toward a target point. The point is the current target
 * unit's position, or the team's entry in s_enemyBasePos when there is no target. Update refreshes
 * the point and stops within half the attack range. It reruns grid path finding whenever tickTimer
 * runs out, with a delay drawn from tiers chosen by unit count, then steps along the first segment
 * of curPath at owner.speed. When no path of two or more points exists, it nudges straight toward
 * the point instead. Derived movers override UpdateTargetPos to change where it heads.
 */
using System;
using System.Collections.Generic;

namespace CSU1CS
{
    class CSBUCRunMover : CSBUCMoverBase {
        /// <summary>
        /// Approximation of √2, used to turn a radius into a grid block size.
        /// </summary>
        public static readonly double SQR2 = 1.4142135;
        /// <summary>
        /// A single result buffer shared by all instances and refilled on every FindPath call. Its
        /// 256 slots bound how many points the finder can return. Each constructor replaces it with
        /// a new buffer.
        /// </summary>
        static ST_RET_PATH retPath = new ST_RET_PATH() { len = 0, astPoints = new Vec2[256] };

        public CSPoint2D targetPos;
        public CSPoint2D curDir;
        protected List<CSPoint2D> curPath;
        protected double wayNotFoundWaitTimer;
        protected double tickTimer;

        public CSBUCRunMover(CSBattleUnit owner) {
            this.curPath = new List<CSPoint2D>();
            retPath = new ST_RET_PATH() { len = 0, astPoints = new Vec2[256] };
            Init(owner);
        }

        /// <summary>
        /// Both timers count down here. Update also decrements tickTimer itself, so calling both in
        /// one tick counts it down twice.
        /// </summary>
        public void UpdateTick(double delta) {
            tickTimer -= delta;
            wayNotFoundWaitTimer -= delta;
        }

        protected void GeneratePathFindTick() {
            // Uses the first tier whose maxUnit exceeds the current unit count and draws the delay
            // from that tier's [minTick, maxTick]. For example, tiers with maxUnit 50 and 200 and
            // 80 units select the second. If no tier matches and the timer is still at or below
            // zero, 2 is used.
            int haveCount = owner.mgr.GetUnitCount();

            for (int i = 0; i < CSDataUtil.s_findPathTickLv.Count; i++) {
                if (haveCount < CSDataUtil.s_findPathTickLv[i].maxUnit) {
                    tickTimer = owner.csRamdom.GetDouble(CSDataUtil.s_findPathTickLv[i].minTick, CSDataUtil.s_findPathTickLv[i].maxTick);
                    owner.mgr.csLog.LogBtlDetail("GeneratePathFindTick {0}, {1}", owner.csRamdom.GetSeedVal(), tickTimer);
                    break;
                }
            }

            if (tickTimer <= 0) {
                tickTimer = 2;
            }
        }

        public bool FindPath() {
            
            CSBattleUnit self = owner;
            double selfRadius = self.LuaData.GetUnitAttr(37);	//自己寻路的半径
            double selfAttackDistance = self.LuaData.GetUnitAttr(53);	//自己攻击距离
            GeneratePathFindTick();

            //寻路的起点和终点
            int startX;
            int startY;
            CSBUCMoverBase.CSPointToPathFindPoint(pos, out startX, out startY);
            int endX;
            int endY;
            CSBUCMoverBase.CSPointToPathFindPoint(targetPos, out endX, out endY);

            retPath.len = 0;
            // The block size adds half the attack range and the current target's attribute 37 to
            // the own radius, then passes it to the finder ×100 as an int. For example, radius 1,
            // range 4 and target 0.5 give 3.5 and 350.
            double blockSize = selfRadius + selfAttackDistance / 2;
            if (null != owner.GetCurtarget()) {
                blockSize += self.GetCurtarget().LuaData.GetUnitAttr(37);	//寻找路径要加上目标的半径
            }
            // The unit's own grid footprint is ceil(radius × 2). Results land in the shared
            // retPath and are converted into world points in curPath.
            owner.mgr.pathFinder.FindPathAll(startX, startY, endX, endY, (int)(blockSize * 100), (int)Math.Ceiling(selfRadius * 2), (char)owner.moveBlockFilter, ref retPath);
            this.curPath.Clear();
            for (int i = 0; i < retPath.len; i++) {
                CSPoint2D temp = new CSPoint2D();
                CSBUCMoverBase.PathFindPointToCSPoint(retPath.astPoints[i], out temp);
                this.curPath.Add(temp);
            }
            if (retPath.len >= 2) {
                owner.mgr.csLog.LogBtlDetail("CSBUCRunMover FindPath {0} {1} {2} {3}", retPath.astPoints[0].x, retPath.astPoints[0].y, retPath.astPoints[1].x, retPath.astPoints[1].y);
            }
            // Fewer than two points means there is no usable path. A current target that is not a
            // building is then passed to AddTargetToBlackList along with attribute 53. Otherwise
            // curDir is set to the first segment.
            if (retPath.len < 2) {
                CSBattleUnit curTarget = self.GetCurTarget();
                if (curTarget != null && !curTarget.isBuilding) {
                    owner.mgr.AddTargetToBlackList(self.GetUnitAttr(53), curTarget.netID);
                }
            } else {
                NextPathPart();
            }
            // Returns true when no path was found.
            return retPath.len < 2;
        }

        /// <summary>
        /// Zeroing both timers makes the next Update run path finding at once.
        /// </summary>
        public void RefreshTicks() {
            this.wayNotFoundWaitTimer = 0;
            this.tickTimer = 0;
        }

        public virtual void UpdateTargetPos() {
            CSBattleUnit self = owner;
            CSBattleUnit target = self.GetCurTarget();
            if (null != target) {
                this.targetPos = target.GetCurPos();
                this.owner.mgr.csLog.LogBtlDetail("CSBUCRunMover UpdateTargetPos {0} {1}", targetPos.x, targetPos.y);
            }
            else {
                // Attribute 52, minus one, indexes s_enemyBasePos.
                this.targetPos = CSDataUtil.s_enemyBasePos[(int)(self.LuaData.GetUnitAttr(52)) - 1];
            }
        }

        public override void Update(double delta) {
            CSBattleUnit self = this.owner;
            double selfAttackDistance = self.LuaData.GetUnitAttr(53);	//自己攻击距离
            // Despite its name, this holds half the attack range, so this mover stops at half
            // range while the follow movers stop at a quarter.
            double selfAttackDistance2Div4 = selfAttackDistance / 2;     //自己攻击距离的一半
            UpdateTargetPos();
            CSCUnitAttrDesc unitDesc = CSCGameDB.GetInstance().GetUnitAttrDesc(owner.resID);
            // A unit whose database move speed is 0 never moves.
            if (CSPoint2D.DistanceSqr(pos, targetPos) < selfAttackDistance2Div4 * selfAttackDistance2Div4 || unitDesc.mspd == 0) {
                return;
            }

            CSMovement movement = self.GetMovement();

            CSPoint2D originPos = pos;
            // Buildings only set their block size and stay still; attribute 37 of 3 gives
            // ceil(6/1.414) = 5. Mobile units use 2r·2/(3√2), truncated, so 3 gives 2.
            if (self.isBuilding)
            {
                movement.blockSize = (int)Math.Ceiling(self.LuaData.GetUnitAttr(37) * 2 / SQR2);
                return;
            }
            else
            {
                movement.blockSize = (int)(self.LuaData.GetUnitAttr(37) * 2 * 2 / (3 * SQR2));
            }
            owner.mgr.csLog.LogBtlDetail("CSBUCRunMover UpdateTargetPos {0} {1} {2}", owner.netID, this.targetPos.x, this.targetPos.y);

            CSPoint2D realCheckPos = pos;

            CSPoint2D nextPoint = new CSPoint2D();
            
            // Path finding runs once the timer expires, and FindPath draws a fresh delay.
            // Otherwise the timer counts down here.
            if (tickTimer <= 0) {
                FindPath();
            } else {
                tickTimer -= delta;
            }
            // With no path, the unit steps straight at the target by a fraction of attribute 37,
            // independent of delta and speed. The fraction is 1/8 for moveBlockFilter 2, 1/2 when
            // attribute 40 ≤ 1 or attribute 53 ≤ 2, and 1/8 otherwise.
            if (curPath.Count < 2) {
                if (self.moveBlockFilter == 2) {
                    movement.curDir = targetPos - realCheckPos;
                    movement.curDir.Normalize();
                    this.curDir = movement.curDir;
                    pos = pos + curDir * self.LuaData.GetUnitAttr(37) / 8;
                    return;
                }

                //NOTE:近战贴着车子打，促成尽量多单位同时打一个车的效果，朝着敌人打有偏差。
                if (self.GetUnitAttr(40) <= 1 || self.GetUnitAttr(53) <= 2) {

                    movement.curDir = targetPos - realCheckPos;
                    movement.curDir.Normalize();
                    this.curDir = movement.curDir;
                    pos = pos + curDir * self.LuaData.GetUnitAttr(37) / 2;
                } else {
                    movement.curDir = targetPos - realCheckPos;
                    movement.curDir.Normalize();
                    this.curDir = movement.curDir;
                    pos = pos + curDir * self.LuaData.GetUnitAttr(37) / 8;
                }
                owner.mgr.csLog.LogBtlDetail("CSBUCRunMover Update curPath.Count < 2 {0} {1} {2}", owner.netID, pos.x, pos.y);
                return;
            }

            #region 散兵稀疏待定      
            nextPoint = curPath[1];
            // The step direction is that of the segment curPath[0]→curPath[1], scaled by speed ×
            // delta.
            CSPoint2D targetDir = (curPath[1] - curPath[0]);
            targetDir.Normalize();
            double speed = self.speed;
            CSPoint2D newPos = targetDir * (speed * delta) + realCheckPos;

            //检查新位置是否可通行
            int newX;
            int newY;
            int oldX;
            int oldY;
            CSBUCMoverBase.CSPointToPathFindPoint(pos, out oldX, out oldY);
            CSBUCMoverBase.CSPointToPathFindPoint(newPos, out newX, out newY);


            //沿着路径走时走到拐点时朝向要改变
            CSPoint2D newTargetDir = nextPoint - newPos;
            newTargetDir.Normalize();
            bool m_nextPath = false;
            //方格寻路：大半径情况，检查是否有一条直线可直接行走
            if (Math.Abs(newTargetDir.x - targetDir.x) > 0.5 || Math.Abs(newTargetDir.y - targetDir.y) > 0.5) //两向量夹角阈值
            {
                m_nextPath = true;
            }
            // Units with attribute 37 above 1.5, whose straight step is not clear on the grid,
            // instead move a fixed two thirds of attribute 37 along the segment. Smaller units
            // always take the normal step.
            if (self.LuaData.GetUnitAttr(37) > 1.5f && !owner.mgr.pathFinder.IsLineThroughForCS(oldX, oldY, newX, newY, (char)(ushort)Math.Ceiling(owner.LuaData.GetUnitAttr(37) * 2), (char)owner.moveBlockFilter))
            {
                pos = pos + targetDir * self.LuaData.GetUnitAttr(37) * 2 / 3;
            }
            else
            {
                pos = newPos;
            }
            // Passing a waypoint drops the first point. If a segment remains, curDir follows it;
            // with one point left, later Updates take the no-path branch until the timer triggers
            // a new search.
            if (m_nextPath)
            {
                curPath.RemoveAt(0);
                if (curPath.Count >= 2)
                {
                    NextPathPart();
                }
            }
            #endregion
            owner.mgr.csLog.LogBtlDetail("CSBUCRunMover Update {0} {1} {2}", owner.netID, pos.x, pos.y);
        }

        public override void Init(CSBattleUnit owner) {
            base.Init(owner);
        }
        public void Init(CSPoint2D startPos) {
            // Copies the movement component's direction and clears its block size.
            this.curDir = this.movement.curDir;
            this.movement.blockSize = 0;
        }

        public void OnActive(bool active) {
            if (!active) {
                this.movement.ClearGridBlock();
            }
        }

        protected void NextPathPart() {
            this.curDir = curPath[1] - curPath[0];
        }
    }
}

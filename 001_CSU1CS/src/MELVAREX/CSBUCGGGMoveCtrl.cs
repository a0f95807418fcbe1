/*
 * Drives a battle unit's hops between cells of a grid board. While the unit is idle, Update first
 * re-derives its cell from the world position. It then advances an active jump, searches for a new
 * cell during battle state 3, or checks the cell against Lua data otherwise. A search picks a free
 * cell, preferring one from which an enemy can be attacked. JumpToGrid reports the move to the
 * shared path finder and starts the flight, and UpdateJump moves the unit each frame until it
 * lands and the landing delay runs out. jumpCalcDelay throttles the searches, and
 * lastBattleGridX/Y stop the unit hopping straight back to the cell it just left.
 */
using System;
using UnityEngine;

namespace CSU1CS
{
    public class CSBUCGGGMoveCtrl : CSBUCBase
    {
        const double BORN_SHOW_DELAY_MIN = 0.2;//出生后到思考至少的时间 通常需要跟随born将领动画表现
        const double BORN_SHOW_DELAY_MAX = 0.5;//出生后到思考最大的时间  此时需要考虑无born将领动画 否则无法表现
        const double BORN_SHOW_DELAY_MAX_BORN = 0.6;//出生后到思考最大的时间  如果有born动画 需要等表现完动画再思考
        const double BORN_SHOW_DELAY_MIN_BORN_ASSASSIN = 0.9;//出生后到思考至少的时间 通常需要跟随born将领动画表现  刺客因为会进行翻墙动画 因此时间要长些
        const double BORN_SHOW_DELAY_MAX_BORN_ASSASSIN = 2d;//出生后到思考最大的时间  如果有born动画 需要等表现完动画再思考  刺客因为会进行翻墙动画 因此时间要长些
        const int JUMP_SEARCH_ROUND_NORM = 1;//默认的侦测跨度
        public CSBUCGGGMoveCtrl()
            : base()
        {
        }

        /// <summary>
        /// Must run before Update: it caches the owner as a battle unit, the path finder and the
        /// map config, and seeds the first think delay.
        /// </summary>
        internal override void Init(CSBattleObj owner)
        {
            base.Init(owner);
            ownerAsbattleUnit = owner as CSBattleUnit;
            gggPathFinder = owner.mgr.gggPathFinder;
            gridPos = new CSPoint2D(0, 0);
            gggMapCfg = CSCGameDB.GetInstance().GetTestConf().gggMapCfg;
            totalJumpTime = 0;
            jumpTimer = 0;
            CSCUnitSDesc cSCunitSDesc = CSCGameDB.GetInstance().GetUnitSDesc(ownerAsbattleUnit.resID);
            // move_type 1 sends the unit to the column-first search in
            // FindNextMovePositionAssassin.
            isAssassin = cSCunitSDesc.move_type == 1;
            if (isAssassin)
            {
                // These units wait a random 0.9 to 2 seconds before their first search; later
                // waits use the 0.2 to 0.5 range set in UpdateJumpTargetBattle.
                jumpCalcDelay = owner.mgr.rand.GetDouble(BORN_SHOW_DELAY_MIN_BORN_ASSASSIN, BORN_SHOW_DELAY_MAX_BORN_ASSASSIN);
            }
            else
            {
                // Other units wait 0.2 to 0.6 seconds before their first search, using the born
                // maximum rather than BORN_SHOW_DELAY_MAX.
                jumpCalcDelay = owner.mgr.rand.GetDouble(BORN_SHOW_DELAY_MIN, BORN_SHOW_DELAY_MAX_BORN);
            }
            CSCUnitAttrDesc attrDesc = CSCGameDB.GetInstance().GetUnitAttrDesc(ownerAsbattleUnit.resID);
            // Non-positive config values keep the default of 2 rounds.
            if (attrDesc.jump_search_round > 0)
            {
                searchRouneMax = attrDesc.jump_search_round;
            }

        }

        /// <summary>
        /// -1 means no battle cell has been left yet; FindNextMovePosition skips the cell stored
        /// here.
        /// </summary>
        private int lastBattleGridX = -1;
        private int lastBattleGridY = -1;

        /// <summary>
        /// Current cell as x column and y row on the unit's board; written by Update while idle and
        /// by JumpToGrid when a jump starts.
        /// </summary>
        public CSPoint2D gridPos;
        /// <summary>
        /// World-space landing point of the current jump.
        /// </summary>
        public CSPoint2D targetPos;
        public CSPoint2D jumpDir;
        CSBattleUnit ownerAsbattleUnit;
        /// <summary>
        /// Expected flight time set by JumpToGrid; jumpTimer counts elapsed time including the
        /// landing delay.
        /// </summary>
        public double totalJumpTime = 0;
        public double jumpTimer = 0;

        CSCGGGMapCfg gggMapCfg;

        CSCGGGPathFinder gggPathFinder;
        /// <summary>
        /// Seconds left before the next battle search; counted down in UpdateJumpTargetBattle.
        /// </summary>
        double jumpCalcDelay;
        /// <summary>
        /// Ring radius FindNextMovePosition may reach when the unit has no current target; with a
        /// target it stops after ring 1.
        /// </summary>
        int searchRouneMax = 2;
        /// <summary>
        /// While true, Update routes every frame to UpdateJump and skips the search.
        /// </summary>
        bool isJumping = false;
        bool isAssassin = false;
        public CSPoint2D GetGridPosConst()
        {
            return gridPos;
        }
        /// <summary>
        /// Set to anishowdelaytime at jump start and counted down after landing; END_JUMP is sent
        /// only once it reaches zero or below.
        /// </summary>
        double jumpDelayTime;
        /// <summary>
        /// In flight the unit moves moveSpeed * delta along jumpDir, so speed 4 and delta 0.05
        /// gives 0.2 units. Once the remaining distance fits in one step it snaps to targetPos and
        /// then waits out jumpDelayTime before clearing isJumping.
        /// </summary>
        private void UpdateJump(double delta, int curInChessBoard)
        {
            double moveSpeed = owner.AttrContainer.GetVal(UNIT_ATTR.MOVESPEED);
            CSPoint2D curPos = owner.Movement.pos;
            double moveDis = moveSpeed * delta;
            //判断是否到达指定地点
            if (CSPoint2D.Distance(curPos, targetPos) <= moveDis)
            {
                // StopAtPosition also resets the move mode to none for units, so mode 13 has to be
                // set again after it, as the branches below do.
                owner.Movement.StopAtPosition(targetPos.x, targetPos.y);
                //移动迈入下一格 回到原始逻辑 到达目标地
                if (jumpDelayTime > 0)
                {

                    // True while jumpDelayTime still equals its start value within 0.0006, which
                    // for any frame time above that tolerance is only the first landed frame, so
                    // the jump-end event and facing change fire once per landing.
                    if ((jumpDelayTime - CSCGameDB.GetInstance().GetTestConf().anishowdelaytime) < 0.0006
                       && (jumpDelayTime - CSCGameDB.GetInstance().GetTestConf().anishowdelaytime) > -0.0006)
                    {
                        owner.EventQueue.LuaCSEID_JUMP_END();

                        owner.LuaData.SetUnitMoveMode(13);

                        // Only non-summoned units whose attribute equals 1 turn to face +x on
                        // landing; they keep their facing when battle state is 3 and Lua position
                        // state 1 is 2.
                        int canChangeDir = (int)owner.AttrContainer.GetVal(UNIT_ATTR.JUMP_ABLE_TO_CHNAGE_DIR);
                        if (!ownerAsbattleUnit.IsSummonUnit() && canChangeDir == 1)
                        {
                            int playerPosState = owner.LuaData.GetUnitPosStates(1);
                            int summonState = (int)owner.mgr.battleLuaData.GetMiscVal((int)BATTLE_MISC.BATTLE_STATE);
                            if (summonState != 3 || playerPosState != 2)
                            {
                                jumpDir.x = 1;
                                jumpDir.y = 0;
                                owner.Movement.curDir = jumpDir;
                            }

                        }


                    }
                    jumpDelayTime = jumpDelayTime - delta;
                }
                else
                {
                    // Landing delay over: other components get END_JUMP, a fresh target is picked
                    // from the new cell, and Update goes back to searching.
                    owner.SendMsg((int)SEICUGGG.END_JUMP, null);
                    ownerAsbattleUnit.ReselectTarget();
                    isJumping = false;
                }
            }
            else
            {
                // Steps along the normalized jumpDir; StopAtPosition writes the position, then
                // mode 13 overrides the none mode it set.
                CSPoint2D newPos = new CSPoint2D(curPos.x + jumpDir.x * moveDis, curPos.y + jumpDir.y * moveDis);
                owner.Movement.StopAtPosition(newPos.x, newPos.y);
                owner.LuaData.SetUnitMoveMode(13);
                // With no target the unit faces along the jump; otherwise it looks at the target
                // while flying.
                if (ownerAsbattleUnit.TargetLogic.curTarget == null)
                {
                    owner.Movement.curDir = jumpDir;
                }
                else
                {
                    CSPoint2D targetLastPos = ownerAsbattleUnit.TargetLogic.curTarget.GetCurPos();
                    CSPoint2D lookAtDir = targetLastPos - newPos;
                    lookAtDir.Normalize();
                    owner.Movement.curDir = lookAtDir;
                }

            }

            // Accumulates through both the flight and the landing delay.
            jumpTimer += delta;
        }

        //用于刺客的目标点查找 固定优先前方 然后行位置优先的遍历
        CSPoint2D FindNextMovePositionAssassin(out bool success)
        {
            int beginIdx = 0;
            int endIdx = gggMapCfg.GRID_COLUMN_NUM - 1;
            int addIdx = 1;
            int curInChessBoard = ownerAsbattleUnit.chessBoardIdx;
            success = false;
            CSPoint2D ret = new CSPoint2D();
            if (ownerAsbattleUnit.teamIdx == 1)
            {
                beginIdx = gggMapCfg.GRID_COLUMN_NUM - 1;
                endIdx = 0;
                addIdx = -1;
            }
            // The != test lets the same loop run upward or downward; for team 1 it stops after
            // column 0.
            for (int i = beginIdx; i != endIdx + addIdx; i += addIdx)
            {
                for (int j = 0; j < gggMapCfg.GRID_ROW_NUM; j++)
                {
                    // Row order for gridPos.y 1 on 5 rows: j 0..4 gives rows 1, 0, 2, 4, 3, so
                    // each row is tried once.
                    int checkY = 0;
                    if (j % 2 == 1)
                    {
                        checkY = ((int)gridPos.y - (j + 1) / 2 + gggMapCfg.GRID_ROW_NUM) % gggMapCfg.GRID_ROW_NUM;
                    }
                    else
                    {
                        checkY = ((int)gridPos.y + (j) / 2) % gggMapCfg.GRID_ROW_NUM;
                    }

                    if (gggPathFinder.GetGridBlockVal(curInChessBoard, i, checkY) == 0)
                    {
                        if (gggPathFinder.IsGridCanAttackEnemy(i, checkY, ownerAsbattleUnit))
                        {
                            success = true;
                            ret.x = i;
                            ret.y = checkY;
                            return ret;
                        }
                    }
                }
            }
            return ret;
        }


        int XYTocloseSetIndex(int x, int y)
        {
            return x * gggMapCfg.GRID_COLUMN_NUM + y;
        }

        /// <summary>
        /// Ring-by-ring search around gridPos: round r visits only cells at Chebyshev distance
        /// exactly r, clipped to the map. A free cell that can attack returns at once. Otherwise
        /// the free cell with the smallest reported enemy distance is kept and returned after the
        /// last round, still with success true. Rounds stop at 1 when the unit has a target, else
        /// at searchRouneMax.
        /// </summary>
        private CSPoint2D FindNextMovePosition(out bool success)
        {
            CSU1Profiler.BeginProfile("FindNextMovePosition");
            success = false;
            CSPoint2D ret = new CSPoint2D();

            int checkedCnt = 0;
            int searchRound = JUMP_SEARCH_ROUND_NORM;
            // Candidates whose enemy distance is not below 9999 are never kept.
            double mindEnemyDis = 9999f;
            int curInChessBoard = ownerAsbattleUnit.chessBoardIdx;
            int searchRoundFinal = JUMP_SEARCH_ROUND_NORM;
            if (null == ownerAsbattleUnit.TargetLogic.curTarget)
            {
                searchRoundFinal = searchRouneMax;
            }
            //其实就是宽度优先搜索
            for (; checkedCnt < gggMapCfg.GRID_COLUMN_NUM * gggMapCfg.GRID_ROW_NUM - 1 && searchRound <= searchRoundFinal; searchRound++)
            {
                for (int xOffset = -searchRound; xOffset <= searchRound; xOffset++)
                {
                    if (gridPos.x + xOffset < 0 || gridPos.x + xOffset >= gggMapCfg.GRID_COLUMN_NUM)
                    {
                        continue;
                    }
                    for (int yOffset = -searchRound; yOffset <= searchRound; yOffset++)
                    {
                        if (gridPos.y + yOffset < 0 || gridPos.y + yOffset >= gggMapCfg.GRID_ROW_NUM)
                        {
                            continue;
                        }
                        //这些是之前已经搜索过的点 跳过
                        if (Math.Abs(xOffset) < searchRound && Math.Abs(yOffset) < searchRound)
                        {
                            continue;
                        }
                        //不允许与上一次战斗位置相同 否则可能会原地打转
                        if (lastBattleGridX == (int)gridPos.x + xOffset && lastBattleGridY == (int)gridPos.y + yOffset)
                        {
                            continue;
                        }

                        double curEnemyDis = 9999f;
                        // Counted even when blocked, so blocked cells still use up the checkedCnt
                        // budget.
                        checkedCnt++;
                        if (gggPathFinder.GetGridBlockVal(curInChessBoard, (int)gridPos.x + xOffset, (int)gridPos.y + yOffset) == 0)
                        {
                            if (gggPathFinder.IsGridCanAttackEnemyWithEnemyDistance((int)gridPos.x + xOffset,
                                (int)gridPos.y + yOffset, ownerAsbattleUnit, out curEnemyDis))
                            {
                                success = true;
                                ret.x = (int)gridPos.x + xOffset;
                                ret.y = (int)gridPos.y + yOffset;
                                // Each return closes the profile section opened above.
                                CSU1Profiler.EndProfile();
                                return ret;
                            }
                            else if (curEnemyDis < mindEnemyDis)
                            {
                                mindEnemyDis = curEnemyDis;
                                success = true;
                                ret.x = (int)gridPos.x + xOffset;
                                ret.y = (int)gridPos.y + yOffset;
                            }
                        }
                    }
                }
            }
            CSU1Profiler.EndProfile();
            return ret;

        }

        /// <summary>
        /// Battle-time think step, throttled by jumpCalcDelay. The unit leaves its cell only when
        /// nothing can be attacked from it and it is not in MINDGUARD.
        /// </summary>
        void UpdateJumpTargetBattle(double delta, int curInChessBoard)
        {
            int summonState = owner.LuaData.GetUnitPosStates(1);
            // Team 1 units that are not summoned hold still until Lua position state 1 reads 2.
            if (summonState != 2 && !ownerAsbattleUnit.IsSummonUnit() && ownerAsbattleUnit.teamIdx == 1)
            {
                return;
            }

            jumpCalcDelay -= delta;
            if (jumpCalcDelay > 0)
            {
                return;
            }
            //晕眩时等待
            if (ownerAsbattleUnit.StateCtrl.HasSimpleState(SIMP_STATE.SS_STUNNED))
            {
                return;
            }
            //在战斗状态下发现敌人需要解除.此时如果点还可以攻击到人 就算了 不需要解除 因为会到不知道哪里去
            if (!ownerAsbattleUnit.StateCtrl.HasState(UNIT_STATE.MINDGUARD) && !gggPathFinder.IsGridCanAttackEnemy((int)gridPos.x, (int)gridPos.y, ownerAsbattleUnit))
            {
                bool success = false;
                CSPoint2D targetGridPos;
                if (isAssassin)
                {
                    targetGridPos = FindNextMovePositionAssassin(out success);
                }
                else
                {
                    targetGridPos = FindNextMovePosition(out success);
                }

                if (success)
                {
                    //记录离开战斗点  避免原地打转
                    lastBattleGridX = (int)gridPos.x;
                    lastBattleGridY = (int)gridPos.y;
                    JumpToGrid(targetGridPos);
                }
            }
            // Reset whether or not a jump started, so the next check comes 0.2 to 0.5 seconds
            // later.
            jumpCalcDelay = owner.mgr.rand.GetDouble(BORN_SHOW_DELAY_MIN, BORN_SHOW_DELAY_MAX);
        }

        //战斗之外的时间  检测跳出和跳入的事件 检测格子相同否则同步位置
        void UpdateJumpTargetNorm(double delta, int waveState, int curInChessBoard)
        {
            // Only when waveState is not 5 and the unit is not summoned: Lua position states 3 and
            // 4 are compared with gridPos, and a GridPosReset event is queued if either differs by
            // more than 0.1.
            if (waveState != 5 && !ownerAsbattleUnit.IsSummonUnit())
            {
               

                if (Math.Abs((int)owner.LuaData.GetUnitPosStates(3) - gridPos.x) > 0.1 ||
                    Math.Abs((int)owner.LuaData.GetUnitPosStates(4) - gridPos.y) > 0.1)
                {
                    owner.EventQueue.GridPosReset(owner.netID);
                }
            }
        }

        /// <summary>
        /// Starts a jump: the path finder is told of the move from the old cell to the new one
        /// before the flight begins. totalJumpTime is distance over move speed, so 3 units at speed
        /// 1.5 gives 2 seconds.
        /// </summary>
        public void JumpToGrid(CSPoint2D targetGridPos)
        {
            int curInChessBoard = ownerAsbattleUnit.chessBoardIdx;

            double fromx = gridPos.x;
            double fromy = gridPos.y;
            gridPos.x = targetGridPos.x;
            gridPos.y = targetGridPos.y;
            // Must use fromx/fromy captured above, since gridPos now holds the target.
            owner.mgr.gggPathFinder.OnUnitJump((int)fromx, (int)fromy, (int)targetGridPos.x, (int)targetGridPos.y, ownerAsbattleUnit);
            CSPoint2D worldPos = CSLuaUtil.CalcWorldPosByGridPos(gridPos, curInChessBoard);
            CSPoint2D curPos = ownerAsbattleUnit.GetCurPos();
            jumpDir.x = worldPos.x - curPos.x;
            jumpDir.y = worldPos.y - curPos.y;
            isJumping = true;
            jumpDir.Normalize();
            totalJumpTime = CSPoint2D.Distance(curPos, worldPos) / ownerAsbattleUnit.AttrContainer.GetVal(UNIT_ATTR.MOVESPEED);
            jumpTimer = 0;
            // The landing delay starts at the configured animation delay, which UpdateJump
            // compares against to detect the first landed frame.
            jumpDelayTime = CSCGameDB.GetInstance().GetTestConf().anishowdelaytime;
            ownerAsbattleUnit.SendMsg((int)SEICUGGG.START_JUMP, null);
            owner.Movement.curDir = jumpDir;
            targetPos = CSLuaUtil.CalcWorldPosByGridPos(gridPos, curInChessBoard);
            // A zero-length step applies mode 13 and the facing on the start frame, before the
            // begin event is queued.
            UpdateJump(0, curInChessBoard);
            owner.EventQueue.LuaCSEID_JUMP_BEGIN();
        }

        internal override void Update(double delta)
        {
            CSU1Profiler.BeginProfile("CSBUCGGGMoveCtrl:Update");
            int waveState = (int)owner.mgr.battleLuaData.GetMiscVal((int)BATTLE_MISC.BATTLE_STATE);
            int curInChessBoard = ownerAsbattleUnit.chessBoardIdx;
            if (!isJumping)
            {
                // A board index of 0 or below leaves gridPos as it was.
                if (curInChessBoard > 0)
                {
                    CSPoint2D curPos = ownerAsbattleUnit.GetCurPos();
                    CSU1Profiler.BeginProfile("unit Jump");
                    gridPos = CSLuaUtil.CalcGridPosByWorldPos(curPos, curInChessBoard);
                    // Reports the current cell as both source and destination so the path finder's
                    // record for the unit follows where it stands.
                    owner.mgr.gggPathFinder.OnUnitJump((int)gridPos.x, (int)gridPos.y, (int)gridPos.x, (int)gridPos.y, ownerAsbattleUnit);
                    CSU1Profiler.EndProfile();
                }
            }
            //如果在霸体状态下  当做跳跃阶段执行  比如弃战神击飞以后不能重新选择敌人
            if (ownerAsbattleUnit.StateCtrl.HasState(UNIT_STATE.MINDGUARD))
            {
                CSU1Profiler.EndProfile();
                return;
            }
            if (isJumping)
            {
                CSU1Profiler.BeginProfile("UpdateJump");
                UpdateJump(delta, curInChessBoard);
                CSU1Profiler.EndProfile();
            }
            else if (waveState == 3)
            {
                CSU1Profiler.BeginProfile("UpdateJumpTargetBattle");
                UpdateJumpTargetBattle(delta, curInChessBoard);
                CSU1Profiler.EndProfile();
            }
            else
            {
                CSU1Profiler.BeginProfile("UpdateJumpTargetNorm");
                UpdateJumpTargetNorm(delta, waveState, curInChessBoard);
                CSU1Profiler.EndProfile();
            }
            CSU1Profiler.EndProfile();
        }
    }
}

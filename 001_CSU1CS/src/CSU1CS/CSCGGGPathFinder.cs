/*
 * Tracks which unit occupies each cell of every chess board and answers whether a cell is within
 * attack range of an enemy. Boards are created lazily per board index, sized from the test config,
 * and hold a unit netID per cell, with 0 meaning empty. mUnitGrids records each unit's current
 * cell so OnUnitJump and RemoveUnit can clear it before the unit moves.
 */
using System;
using System.Collections.Generic;

namespace CSU1CS
{
    /// <remarks>
    /// 自走棋棋盘格子：记录每个格子上的单位（netID，0为空），判断格子上能否打到敌人
    /// </remarks>
    public class CSCGGGPathFinder
    {
        private CSGameObjMgr mgr;
        /// <summary>
        /// Each board is indexed [column, row], matching x and y in the public methods.
        /// </summary>
        private Dictionary<int, int[,]> mBoards = new Dictionary<int, int[,]>();

        // 单位当前占用的格子：棋盘序号、列、行
        private Dictionary<int, int[]> mUnitGrids = new Dictionary<int, int[]>();

        public CSCGGGPathFinder(CSGameObjMgr mgr)
        {
            this.mgr = mgr;
        }

        private int[,] GetBoard(int chessBoardIdx)
        {
            int[,] board;
            if (!mBoards.TryGetValue(chessBoardIdx, out board))
            {
                CSCGGGMapCfg cfg = CSCGameDB.GetInstance().GetTestConf().gggMapCfg;
                // With no map config the board is 0 by 0, so every lookup is out of board and
                // returns -1.
                int cols = cfg != null ? cfg.GRID_COLUMN_NUM : 0;
                int rows = cfg != null ? cfg.GRID_ROW_NUM : 0;
                board = new int[Math.Max(cols, 0), Math.Max(rows, 0)];
                mBoards.Add(chessBoardIdx, board);
            }
            return board;
        }

        private static bool InBoard(int[,] board, int x, int y)
        {
            return x >= 0 && y >= 0 && x < board.GetLength(0) && y < board.GetLength(1);
        }

        /// <summary>
        /// 格子上的单位netID；0为空，棋盘外视为阻挡(-1)
        /// </summary>
        public int GetGridBlockVal(int chessBoardIdx, int x, int y)
        {
            int[,] board = GetBoard(chessBoardIdx);
            if (!InBoard(board, x, y))
                return -1;
            return board[x, y];
        }

        /// <summary>
        /// 单位从一个格子跳到另一个格子（两格相同则只是登记位置）
        /// </summary>
        public void OnUnitJump(int fromX, int fromY, int toX, int toY, CSBattleUnit unit)
        {
            // The old cell comes from mUnitGrids, and a target outside the board leaves the unit
            // unregistered.
            RemoveUnit(unit);
            int[,] board = GetBoard(unit.chessBoardIdx);
            if (InBoard(board, toX, toY))
            {
                // Overwrites whatever netID was in the target cell.
                board[toX, toY] = unit.netID;
                mUnitGrids[unit.netID] = new int[] { unit.chessBoardIdx, toX, toY };
            }
        }

        public void RemoveUnit(CSBattleUnit unit)
        {
            int[] grid;
            if (mUnitGrids.TryGetValue(unit.netID, out grid))
            {
                int[,] board = GetBoard(grid[0]);
                // Cleared only if the cell still holds this unit, so a unit that jumped onto it
                // afterwards is not erased.
                if (board[grid[1], grid[2]] == unit.netID)
                    board[grid[1], grid[2]] = 0;
                mUnitGrids.Remove(unit.netID);
            }
        }

        public bool IsGridCanAttackEnemy(int x, int y, CSBattleUnit unit)
        {
            double dis;
            return IsGridCanAttackEnemyWithEnemyDistance(x, y, unit, out dis);
        }

        /// <summary>
        /// 站在格子(x,y)上时攻击范围内是否有敌人；enemyDis为到最近敌人的距离（没有敌人为9999）
        /// </summary>
        public bool IsGridCanAttackEnemyWithEnemyDistance(int x, int y, CSBattleUnit unit, out double enemyDis)
        {
            enemyDis = 9999;
            List<CSBattleUnit> units;
            if (!mgr.unitsInChessBoardDict.TryGetValue(unit.chessBoardIdx, out units))
                return false;
            // Only the tested cell is converted to world space; enemies are measured at their
            // current positions.
            CSPoint2D pos = CSLuaUtil.CalcWorldPosByGridPos(new CSPoint2D(x, y), unit.chessBoardIdx);
            double range = unit.LuaData.GetUnitAttr(CS_PRO_DEFINE.CS_PRO_ATTACK_RANGE);
            for (int i = 0; i < units.Count; ++i)
            {
                CSBattleUnit other = units[i];
                // Units of the same team, and units the manager no longer finds, are ignored.
                if (other == unit || other.teamIdx == unit.teamIdx || mgr.GetUnitByID(other.netID) == null)
                    continue;
                double dis = CSPoint2D.Distance(pos, other.GetCurPos());
                if (dis < enemyDis)
                    enemyDis = dis;
            }
            // Inclusive test: with range 3 and the nearest enemy at 2.5 it returns true, and at
            // 3.2 false.
            return enemyDis <= range;
        }
    }
}

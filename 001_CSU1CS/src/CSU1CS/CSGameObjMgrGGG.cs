/*
 * Keeps, per chess-board index, the list of units standing on that board, and lazily creates the
 * battle-wide random generator and the grid path finder. Moving a unit goes through
 * AddUnitToChessBoard, which first strips the unit from every board and from the path finder.
 */
using System.Collections.Generic;

namespace CSU1CS
{
    /// <remarks>
    /// 自走棋战斗（GGG）部分：棋盘上的单位、格子占用和战场随机数
    /// </remarks>
    public partial class CSGameObjMgr
    {
        private CSRandom mRand;
        private CSCGGGPathFinder mGGGPathFinder;

        /// <summary>
        /// 棋盘序号 -> 该棋盘上的单位
        /// </summary>
        public Dictionary<int, List<CSBattleUnit>> unitsInChessBoardDict = new Dictionary<int, List<CSBattleUnit>>();

        /// <summary>
        /// 战场公共随机数，用战斗种子
        /// </summary>
        public CSRandom rand
        {
            get
            {
                // The generator is created once from randomSeed on first access, so the seed must
                // be set before any draw; later seed changes are not seen here.
                if (mRand == null)
                    mRand = new CSRandom(randomSeed);
                return mRand;
            }
        }

        public CSCGGGPathFinder gggPathFinder
        {
            get
            {
                if (mGGGPathFinder == null)
                    mGGGPathFinder = new CSCGGGPathFinder(this);
                return mGGGPathFinder;
            }
        }

        /// <summary>
        /// 单位换到新棋盘时调用：从原棋盘移出，加入新棋盘
        /// </summary>
        public void AddUnitToChessBoard(CSBattleUnit unit)
        {
            RemoveUnitFromChessBoard(unit);
            List<CSBattleUnit> units;
            if (!unitsInChessBoardDict.TryGetValue(unit.chessBoardIdx, out units))
            {
                units = new List<CSBattleUnit>();
                unitsInChessBoardDict.Add(unit.chessBoardIdx, units);
            }
            units.Add(unit);
        }

        public void RemoveUnitFromChessBoard(CSBattleUnit unit)
        {
            // Every list is scanned because, by the time AddUnitToChessBoard calls this,
            // chessBoardIdx already names the new board.
            foreach (var kv in unitsInChessBoardDict)
            {
                kv.Value.Remove(unit);
            }
            gggPathFinder.RemoveUnit(unit);
        }
    }
}

/*
 * Converts between world coordinates and grid cells of the numbered chess boards, using per-board
 * origins and shared grid sizes read from the CSCGameDB test configuration, and finds which board
 * a world point lies on. It also offers process-level helpers: forcing a full garbage collection,
 * reading memory and CPU figures, and hashing a file with MD5.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Security.Cryptography;

namespace CSU1CS
{
    /// <remarks>
    /// 棋盘格子和世界坐标的换算（棋盘序号从1开始，配置在testconf的gggMapGridPosCfg），以及Lua用的进程工具
    /// </remarks>
    public class CSLuaUtil
    {
        static CSCGGGGridPosCfg GetBoardCfg(int chessBoardIdx)
        {
            CSCGGGGridPosCfg[] cfgs = CSCGameDB.GetInstance().GetTestConf().gggMapGridPosCfg;
            // Board indices are 1-based, so index 1 maps to array slot 0; an out-of-range index or
            // missing config yields null.
            if (cfgs == null || chessBoardIdx < 1 || chessBoardIdx > cfgs.Length)
                return null;
            return cfgs[chessBoardIdx - 1];
        }

        /// <summary>
        /// 世界坐标转格子坐标：x为列，y为行
        /// </summary>
        public static CSPoint2D CalcGridPosByWorldPos(CSPoint2D worldPos, int chessBoardIdx)
        {
            CSCGGGGridPosCfg cfg = GetBoardCfg(chessBoardIdx);
            CSCGGGMapCfg mapCfg = CSCGameDB.GetInstance().GetTestConf().gggMapCfg;
            if (cfg == null || mapCfg == null || mapCfg.GRID_WIDTH <= 0)
                return new CSPoint2D(-1, -1);
            // Adding 0.5 before Floor rounds to the nearest cell: with origin x 10 and width 2,
            // world x 13.2 gives 3.2/2 + 0.5 = 2.1, which is cell 2.
            return new CSPoint2D(Math.Floor((worldPos.x - cfg.GRID_ORG_POS.x) / mapCfg.GRID_WIDTH + 0.5),
                Math.Floor((worldPos.y - cfg.GRID_ORG_POS.y) / mapCfg.GRID_WIDTH + 0.5));
        }

        /// <summary>
        /// 格子坐标转世界坐标（格子中心）
        /// </summary>
        public static CSPoint2D CalcWorldPosByGridPos(CSPoint2D gridPos, int chessBoardIdx)
        {
            CSCGGGGridPosCfg cfg = GetBoardCfg(chessBoardIdx);
            CSCGGGMapCfg mapCfg = CSCGameDB.GetInstance().GetTestConf().gggMapCfg;
            // Without config, the input comes back unchanged rather than as the (-1, -1) that
            // CalcGridPosByWorldPos returns.
            if (cfg == null || mapCfg == null)
                return gridPos;
            return new CSPoint2D(cfg.GRID_ORG_POS.x + gridPos.x * mapCfg.GRID_WIDTH,
                cfg.GRID_ORG_POS.y + gridPos.y * mapCfg.GRID_WIDTH);
        }

        /// <summary>
        /// 坐标所在的棋盘序号；不在任何棋盘上返回-1。棋盘范围向外扩大CHESS_BOARD_CALC_ENLARGE
        /// </summary>
        public static int GetChessBoardIdxByWoldPos(CSPoint2D worldPos)
        {
            CSCTestConf conf = CSCGameDB.GetInstance().GetTestConf();
            CSCGGGMapCfg mapCfg = conf.gggMapCfg;
            if (conf.gggMapGridPosCfg == null || mapCfg == null)
                return -1;
            // Cell centres sit at origin + k·width, so each board's box runs half a cell plus
            // CHESS_BOARD_CALC_ENLARGE beyond the first and last centres.
            double half = mapCfg.GRID_WIDTH * 0.5 + mapCfg.CHESS_BOARD_CALC_ENLARGE;
            for (int i = 0; i < conf.gggMapGridPosCfg.Length; ++i)
            {
                CSCGGGGridPosCfg cfg = conf.gggMapGridPosCfg[i];
                if (cfg == null)
                    continue;
                double minX = cfg.GRID_ORG_POS.x - half;
                double minY = cfg.GRID_ORG_POS.y - half;
                double maxX = cfg.GRID_ORG_POS.x + (mapCfg.GRID_COLUMN_NUM - 1) * mapCfg.GRID_WIDTH + half;
                double maxY = cfg.GRID_ORG_POS.y + (mapCfg.GRID_ROW_NUM - 1) * mapCfg.GRID_WIDTH + half;
                // Boards are tested in array order, so where enlarged boxes overlap the lower
                // index wins; the result is 1-based.
                if (worldPos.x >= minX && worldPos.x <= maxX && worldPos.y >= minY && worldPos.y <= maxY)
                    return i + 1;
            }
            return -1;
        }

        public static void DetectLeakFullGC()
        {
            GC.Collect();
            GC.WaitForPendingFinalizers();
        }

        /// <summary>
        /// 进程信息：托管堆、工作集、虚拟内存（MB）和CPU时间（秒）
        /// </summary>
        public static void GetProcessInfo(out double managedMB, out double workingSetMB, out double virtualMB, out double cpuSeconds)
        {
            Process p = Process.GetCurrentProcess();
            // 1048576 is 1024·1024, turning bytes into megabytes; GetTotalMemory(false) reads the
            // heap size without forcing a collection.
            managedMB = GC.GetTotalMemory(false) / 1048576.0;
            workingSetMB = p.WorkingSet64 / 1048576.0;
            virtualMB = p.VirtualMemorySize64 / 1048576.0;
            cpuSeconds = p.TotalProcessorTime.TotalSeconds;
        }

        public static string GetFileMD5(string path)
        {
            if (!File.Exists(path))
                return "";
            using (MD5 md5 = MD5.Create())
            using (FileStream fs = File.OpenRead(path))
            {
                // Returns lowercase hex without dashes, the same form GetLogMD5 produces; a
                // missing file gives an empty string.
                return BitConverter.ToString(md5.ComputeHash(fs)).Replace("-", "").ToLowerInvariant();
            }
        }
    }
}

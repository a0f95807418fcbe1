/*
 * Holds static map and team data shared by all callers: one enemy base position and a list of
 * retreat positions per team, the map center, size and bounds, and path-find tick levels. Nothing
 * here computes with these values; callers fill them through the setters.
 */
using UnityEngine;
using System.Collections.Generic;

namespace CSU1CS
{
	public static class CSDataUtil
	{
		public static int MAX_TEAM_COUNT = 2;//맥스팀수는 무조건 2
        public static CSPoint2D[] s_enemyBasePos = new CSPoint2D[2]{ new CSPoint2D(), new CSPoint2D() };
        public static List<CSPoint2D>[] s_retreatRandomPos = new List<CSPoint2D>[2] { new List<CSPoint2D>(), new List<CSPoint2D>() };
        public static bool isSet = false;
        public static double s_mapXmin = 0;
        public static double s_mapXmax = 0;
        public static double s_mapYmin = 0;
        public static double s_mapYmax = 0;
        public static CSPoint2D s_mapCenter;
        public static CSPoint2D s_mapSize;

        public struct STPathFindTickLV
        {
            public int maxUnit;
            public double minTick;
            public double maxTick;
        }

        /// <summary>
        /// Levels are kept in the order added; no sorting or duplicate check is done.
        /// </summary>
        public static List<STPathFindTickLV> s_findPathTickLv = new List<STPathFindTickLV>();
        public static void AddPathFindTick(int maxUnit, double minTick, double maxTick)
        {
            s_findPathTickLv.Add(new STPathFindTickLV { maxUnit = maxUnit, minTick = minTick, maxTick = maxTick });
        }
        
        public static void SetBasePos(int teamIdx, int x, int y)
        {
            // Team indices are 1-based: team 1 uses slot 0 and team 2 uses slot 1. Other values
            // are ignored without error.
            if (teamIdx > MAX_TEAM_COUNT || teamIdx < 1)
            { 
                return;
            }

            s_enemyBasePos[teamIdx-1].x = x;
            s_enemyBasePos[teamIdx-1].y = y;
        }
        //유닛 희망 포지션
        public static void AddRetreatRandomPos(int teamIdx, double x, double y)
        {
            // Same 1-based mapping as SetBasePos; out-of-range teams are dropped without error.
            if (teamIdx > 2 || teamIdx < 1)
            {
                return;
            }
            s_retreatRandomPos[teamIdx-1].Add(new CSPoint2D(x, y));
        }

        public static void SetMapCenter(double x, double y, double width, double height)
        {
            s_mapCenter.x = x;
            s_mapCenter.y = y;
            s_mapSize.x = width;
            s_mapSize.y = height;

            // Bounds lie half the size on either side of the center: x=10 with width=20 gives xmin
            // 0 and xmax 20.
            s_mapXmin = x - (width / 2.0f);
            s_mapXmax = x + (width / 2.0f);
            s_mapYmin = y - (height / 2.0f);
            s_mapYmax = y + (height / 2.0f);
        }
    }
}

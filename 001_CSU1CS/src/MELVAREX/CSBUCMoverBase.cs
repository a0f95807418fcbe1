/*
 * Base for unit movers: Init binds an owner and its movement component, and Update is a no-op to
 * override. Static helpers convert between world points and the path finder's integer coordinates
 * at 100 per world unit.
 */
using System;
namespace CSU1CS
{
    class CSBUCMoverBase
    {
        public CSBUCMoverBase()
        {
           

        }

        public CSBattleUnit owner;
        protected CSMovement movement;
        public CSPoint2D pos { get; set; }

        public virtual void Update(double delta)
        {
        }

        public virtual void Init(CSBattleUnit owner)
        {
            this.owner = owner;
            movement = owner.GetMovement();
        }

        public static void CSPointToPathFindPoint(CSPoint2D pt, out int x, out int y)
        {
            // Adds 0.5 before truncating, so 0.126 maps to 13; for negatives the cast truncates
            // toward zero, so -0.126 maps to -12.
            x = (int)(pt.x * 100 + 0.5);
            y = (int)(pt.y * 100 + 0.5);
        }

        public static void PathFindPointToCSPoint(Vec2 vec2, out CSPoint2D pt)
        {
            pt.x = vec2.x / 100d;
            pt.y = vec2.y / 100d;
        }

        /// <summary>
        /// Returns a random point on the circle's edge, not inside it: center (0,0), radius 5 and x
        /// 3 give y 4 or -4. A radius at or below 0.01 returns the enemy base for team, indexed
        /// team - 1.
        /// </summary>
        public static CSPoint2D GetRandPtOnRound(CSPoint2D roundCenter, double roundRadius, CSRandom random, int team)
        {
            if (roundRadius <= 0.01)
            {
                return CSDataUtil.s_enemyBasePos[team-1];
            }
            CSPoint2D retPt = new CSPoint2D();
            int isAboveXAxis = random.Get(0, 1);
            retPt.x = random.GetDouble(roundCenter.x - roundRadius, roundCenter.x + roundRadius);
            double deltaX = retPt.x - roundCenter.x;
            if (Math.Abs(deltaX) > roundRadius)
            {
                deltaX = roundRadius;
                retPt.x = roundCenter.x - roundRadius;
            }
            if (isAboveXAxis > 0)
            {
                retPt.y = Math.Sqrt(roundRadius * roundRadius - deltaX * deltaX) + roundCenter.y;
            }
            else
            {
                retPt.y = -Math.Sqrt(roundRadius * roundRadius - deltaX * deltaX) + roundCenter.y;
            }
            return retPt;
        }
    }
}

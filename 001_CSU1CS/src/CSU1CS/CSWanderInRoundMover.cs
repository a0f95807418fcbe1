/*
 * Keeps a unit wandering inside a circle of moveRadius around moveCenter. Outside the circle it
 * heads straight back toward the centre. Inside, it follows curDir, which is re-rolled toward a
 * point from GetRandPtOnRound every 3 time units.
 */
using System;

namespace CSU1CS
{
    class CSWanderInRoundMover : CSBUCMoverBase
    {
        public CSPoint2D moveCenter;
        public double moveRadius;
        /// <summary>
        /// Counts down in Update. Its default of 0 makes the first tick inside the circle pick a
        /// direction.
        /// </summary>
        public double dirChgTimer;
        public CSPoint2D curDir;

        const double MAX_DIR_CHG_TIME = 3;

        public CSWanderInRoundMover(CSBattleUnit owner) {
            Init(owner);
        }

        void CalcNewDir() {
            CSPoint2D bufferTarget = GetRandPtOnRound(moveCenter, moveRadius, owner.csRamdom, (int)owner.LuaData.GetUnitAttr(52));
            curDir = bufferTarget - pos;
            curDir.Normalize();
            //下次转变方向时间
            dirChgTimer = MAX_DIR_CHG_TIME;
        }

        public override void Update(double delta) {
            if (CSPoint2D.DistanceSqr(pos, moveCenter) > moveRadius * moveRadius) {
                curDir = moveCenter - pos;
                curDir.Normalize();
                pos = pos + curDir * owner.speed * delta;
            } else {
                dirChgTimer -= delta;
                if (dirChgTimer <= 0) {
                    CalcNewDir();
                }

                CSPoint2D newPtEstimated = pos + curDir * owner.speed * delta;
                // A step that would leave the circle is not taken. The heading turns toward the
                // centre and the unit stays put for this tick.
                if (CSPoint2D.DistanceSqr(newPtEstimated, moveCenter) > moveRadius * moveRadius) {
                    curDir = moveCenter - pos;
                    curDir.Normalize();
                    newPtEstimated = pos + curDir * owner.speed * delta;
                } else {
                    pos = newPtEstimated;
                }
            }
        }
    }
}

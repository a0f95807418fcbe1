/*
 * Rotates startPos about center by an angle that grows with accumulated time, at speed degrees per
 * unit of delta. Position is recomputed from startPos each tick rather than stepped, so rounding
 * does not build up between ticks.
 */
using System;

namespace CSU1CS
{
    class CSCircleMover : CSBUCMoverBase
    {
        public CSPoint2D center;
        public double speed;
        public double totalTime;
        public CSPoint2D startPos;

        public CSCircleMover(CSBattleUnit owner)
        {
            Init(owner);
        }

        public override void Update( double delta )
        {
            totalTime += delta;
            double angle = speed * Math.PI / 180 * totalTime;
            double cos_val = Math.Cos(angle);
            double sin_val = Math.Sin(angle);

            CSPoint2D newPos = new CSPoint2D();
            // Standard 2D rotation of the offset from center. For example, speed 90, totalTime 1
            // and start (1,0) about (0,0) give (0,1).
            newPos.x = (startPos.x - center.x) * cos_val - (startPos.y - center.y) * sin_val + center.x;
            newPos.y = (startPos.x - center.x) * sin_val + (startPos.y - center.y) * cos_val + center.y;
            pos = newPos;
        }

        public override void Init( CSBattleUnit owner )
        {
            base.Init(owner);
        }


    }
}

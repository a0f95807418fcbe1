/*
 * Random wandering step. It aims at a random point around a circle of the unit's radius, centred
 * wanderDirFactor radii ahead along the current heading, then moves along the heading at
 * owner.speed.
 */
using System;
namespace CSU1CS
{
    class CSBUCWanderMover : CSBUCMoverBase
    {
        public CSBUCWanderMover(CSBattleUnit owner) {
            Init(owner);
        }

        protected const double MAX_UNITS_ON_GROUND = 100;

        public override void Update(double delta) {
            CSPoint2D dirCenter = owner.GetCurPos() + owner.GetCurDir() * (owner.LuaData.GetUnitAttr(UNIT_ATTR_LUA.UNIT_ATTR_RADIUS) * owner.wanderDirFactor);
            CSPoint2D newDir = GetRandPtOnRound(dirCenter, owner.LuaData.GetUnitAttr(UNIT_ATTR_LUA.UNIT_ATTR_RADIUS), owner.csRamdom, (int)owner.LuaData.GetUnitAttr(UNIT_ATTR_LUA.UNIT_ATTR_TEAM));

            // The heading is only re-rolled when at most 100 units are present; otherwise the
            // previous direction is kept.
            if (owner.mgr.GetUnitCount() <= MAX_UNITS_ON_GROUND) {
                // The random point is drawn even when it goes unused, so the random sequence
                // advances on every tick.
                owner.GetMovement().curDir = newDir - pos;
                owner.GetMovement().curDir.Normalize();
            }
            pos = pos + owner.GetMovement().curDir * owner.speed * delta;
            // The block size is 2r/√2 rounded to the nearest integer; for example, radius 1 gives
            // 1.41 + 0.5, which becomes 1.
            owner.GetMovement().blockSize = (int)(owner.LuaData.GetUnitAttr(UNIT_ATTR_LUA.UNIT_ATTR_RADIUS) * 2 / CSMovement.SQR2 + 0.5);
            
        }

        public override void Init(CSBattleUnit owner) {
            base.Init(owner);
        }
    }
}

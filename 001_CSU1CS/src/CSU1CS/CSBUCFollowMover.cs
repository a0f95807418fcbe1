/*
 * Drives a unit to a point just past its own team's front fighting unit, or past the team's front
 * building when that is nearer the point in s_enemyBasePos. When there is no such unit, or the
 * owner is itself the front unit, it heads to a per-team retreat point instead. Update recomputes
 * the point every tick through UpdateTargetPos and writes it into the inherited targetPos. It then
 * either lets the inherited run mover path toward that point or, once within a quarter of the
 * attack range, may hand the tick to the owner's wander mover.
 */
using System;
namespace CSU1CS
{
    class CSBUCFollowMover : CSBUCRunMover
    {
        public CSBUCFollowMover(CSBattleUnit owner) : base(owner) {}
        public override void UpdateTargetPos()
        {
            CSBattleUnit self = owner;
            int camp = (int)(self.LuaData.GetUnitAttr(UNIT_ATTR_LUA.UNIT_ATTR_TEAM));
            // Team values are used as 1-based indices into the per-team tables, so camp - 1
            // selects this team's entry.
            int frontUnitId = owner.mgr.teamFrontFightUnits[camp - 1];
            CSBattleUnit frontUnit = self.mgr.GetUnitByID(frontUnitId);

            if (self.moveToTeamFrontIncludeBuilding)
            {
                int frontBuildingId = owner.mgr.teamFrontBuildings[camp - 1];
                CSBattleUnit frontBuilding = owner.mgr.GetUnitByID(frontBuildingId);
                CSPoint2D basePos = CSDataUtil.s_enemyBasePos[camp - 1];
                // The building replaces the fighting unit when there is no fighting unit or the
                // building is strictly closer, by squared distance, to the base point. On a tie
                // the fighting unit is kept.
                if (frontBuilding != null && (frontUnit == null || CSPoint2D.DistanceSqr(basePos, frontBuilding.GetCurPos()) < CSPoint2D.DistanceSqr(basePos, frontUnit.GetCurPos())))
                {
                    frontUnit = frontBuilding;
                }
            }

            // If the owner is itself the front unit, it has nothing to follow and takes the
            // retreat branch.
            if (frontUnit != null && frontUnit != owner)
            {

                double selfAttackDistance = self.LuaData.GetUnitAttr(UNIT_ATTR_LUA.UNIT_ATTR_ATKRANGE);	//自己攻击距离
                CSPoint2D enemyBasePos = CSDataUtil.s_enemyBasePos[camp - 1];
                CSPoint2D frontUnitInfo = frontUnit.GetCurPos();
                CSPoint2D dir = frontUnit.GetCurPos() - enemyBasePos;
                dir.Normalize();
                // The point is pushed past the front unit, away from the base point, by half the
                // attack range. For example, front (10,0), base (0,0) and range 4 give targetPos
                // (12,0).
                targetPos = frontUnitInfo + dir * selfAttackDistance / 2;
                //保持横向距离，跟随时不能和最近单位在一个横向线上
                if (self.followSaveDis > 0)
                {
                    // camp % 2 turns team 1 into index 1 and team 2 into index 0, so this reads
                    // the other team's front fighting unit.
                    CSBattleUnit otherFrontUnit = owner.mgr.GetUnitByID(owner.mgr.teamFrontFightUnits[camp % 2]);
                    if (otherFrontUnit != null)
                    {
                        CSPoint2D otherFrontPos = otherFrontUnit.GetCurPos();
                        // If the target lies within followSaveDis of that unit on x, x is set to
                        // exactly followSaveDis away from it: to smaller x for team 1 and to
                        // larger x otherwise. For example, other x 20 with followSaveDis 3 gives x
                        // 17 for team 1.
                        if (Math.Abs(targetPos.x - otherFrontPos.x) < self.followSaveDis)
                        {
                            if (self.LuaData.GetUnitAttr(UNIT_ATTR_LUA.UNIT_ATTR_TEAM) == 1)
                            {
                                targetPos.x = otherFrontPos.x - self.followSaveDis;
                            }
                            else
                            {
                                targetPos.x = otherFrontPos.x + self.followSaveDis;
                            }
                        }
                    }
                }
            }
            else
            {
                // netID modulo the list size spreads a team's units over its retreat points in a
                // fixed way. For example, netID 7 with 3 points picks index 1. An empty list
                // throws on the modulo.
                int index = owner.netID % CSDataUtil.s_retreatRandomPos[(int)(self.LuaData.GetUnitAttr(UNIT_ATTR_LUA.UNIT_ATTR_TEAM)) - 1].Count;
                targetPos = CSDataUtil.s_retreatRandomPos[(int)(self.LuaData.GetUnitAttr(UNIT_ATTR_LUA.UNIT_ATTR_TEAM)) - 1][index];
            }
            owner.mgr.csLog.LogBtlDetail("CSBUCFollowMover UpdateTargetPos {0} {1} {2}", frontUnitId, this.targetPos.x, this.targetPos.y);
        }

        public override void Update(double delta)
        {
            double selfAttackDistance = this.owner.LuaData.GetUnitAttr(53); //自己攻击距离
            // The arrival radius is a quarter of attribute 53 and is compared in squared form. For
            // example, 8 gives radius 2 and threshold 4.
            double selfAttackDistance2Div4 = selfAttackDistance / 4;     //自己1/4攻击距离
            UpdateTargetPos();

            //这是为远程单位准备的，使用范围检查而不是是否攻击，攻击距离设为0即可
            if (CSPoint2D.DistanceSqr(pos, targetPos) < selfAttackDistance2Div4 * selfAttackDistance2Div4)
            {
                // Wandering needs both the owner's opt-in flag and bit 2 of unitFilter. The wander
                // factors are set first because the wander mover reads them from the owner.
                // Without both, the unit just stays put inside the radius.
                if (owner.wanderWhenReachTarget && (owner.unitFilter & 2) != 0)
                {
                    owner.wanderDirFactor = 4;
                    owner.wanderRadiusFactor = 2;
                    CSBUCWanderMover wanderMover = owner.GetMovement().wanderMover;
                    wanderMover.Update(delta);
                }
            }
            else
            {
                // The run mover's Update calls the virtual UpdateTargetPos again, so the point is
                // computed twice on ticks that move.
                base.Update(delta);
            }
        }
    }
}

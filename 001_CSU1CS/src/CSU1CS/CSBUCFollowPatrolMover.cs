/*
 * Makes a unit patrol around its team's front unit. Only on refresh calls does it pick a new point
 * three quarters of the attack range past the front unit, jittered on each axis by a random amount
 * of up to that same distance. Between refreshes the old point is kept. Front-unit choice, the
 * building substitution, the horizontal spacing from the other team's front unit and the retreat
 * fallback follow the same rules as the follow mover. Here, though, the spacing adjusts the front
 * position before the offset is added. Update moves through the inherited run mover only while
 * farther than a quarter of the attack range from the point.
 */
using System;
using UnityEngine;
namespace CSU1CS
{
    class CSBUCFollowPatrolMover : CSBUCRunMover
    {
        /// <summary>
        /// Call counter that gates refreshes. Starting at -1 makes the first call bring it to 0 and
        /// refresh at once.
        /// </summary>
        private int currentTime = -1;

        public CSBUCFollowPatrolMover(CSBattleUnit owner) : base(owner)
        {
            currentTime = -1;
        }
        public override void UpdateTargetPos()
        {
            currentTime ++;
            // Counter values 1 through 24 keep the old point. At 25 it falls through, refreshes
            // and is reset to 0, giving one refresh per 25 calls. The base Update calls this
            // method again, so a tick that moves advances the counter twice.
            if (currentTime>0 && currentTime<25) {
                return;
            }
            CSBattleUnit self = owner;

            currentTime = 0;

            int camp = (int)(self.LuaData.GetUnitAttr(UNIT_ATTR_LUA.UNIT_ATTR_TEAM));
            int frontUnitId = owner.mgr.teamFrontFightUnits[camp - 1];
            CSBattleUnit frontUnit = owner.mgr.GetUnitByID(frontUnitId);

            if (self.moveToTeamFrontIncludeBuilding)
            {
                int frontBuildingId = self.mgr.teamFrontBuildings[camp - 1];
                CSBattleUnit frontBuilding = self.mgr.GetUnitByID(frontBuildingId);
                CSPoint2D basePos = CSDataUtil.s_enemyBasePos[camp - 1];
                // The building wins when there is no fighting unit or when it is strictly nearer
                // the base point.
                if (frontBuilding != null && (frontUnit == null || CSPoint2D.DistanceSqr(basePos, frontBuilding.GetCurPos()) < CSPoint2D.DistanceSqr(basePos, frontUnit.GetCurPos())))
                {
                    frontUnit = frontBuilding;
                }
            }
            if (frontUnit != null && frontUnit != owner)
            {
                
                double selfAttackDistance = self.LuaData.GetUnitAttr(UNIT_ATTR_LUA.UNIT_ATTR_ATKRANGE);	//自己攻击距离
                CSPoint2D enemyBasePos = CSDataUtil.s_enemyBasePos[camp - 1];
                CSPoint2D frontUnitInfo = frontUnit.GetCurPos();
                //保持横向距离，跟随时不能和最近单位在一个横向线上
                if (self.followSaveDis > 0)
                {
                    CSBattleUnit otherFrontUnit = owner.mgr.GetUnitByID(owner.mgr.teamFrontFightUnits[camp % 2]);
                    if (otherFrontUnit != null)
                    {
                        CSPoint2D otherFrontPos = otherFrontUnit.GetCurPos();
                        // The spacing test and adjustment act on frontUnitInfo, the base of the
                        // offset, not on the final target. The later jitter can therefore move x
                        // back within followSaveDis.
                        if (Math.Abs(frontUnitInfo.x - otherFrontPos.x) < self.followSaveDis)
                        {
                            // Team 1 is placed on the smaller-x side of the other front unit, and
                            // any other team on the larger-x side.
                            if (self.LuaData.GetUnitAttr(UNIT_ATTR_LUA.UNIT_ATTR_TEAM) == 1)
                            {
                                frontUnitInfo.x = otherFrontPos.x - self.followSaveDis;
                            }
                            else
                            {
                                frontUnitInfo.x = otherFrontPos.x + self.followSaveDis;
                            }
                        }
                    }
                }
                CSPoint2D dir = frontUnit.GetCurPos() - enemyBasePos;
                dir.Normalize();
                // Two independent draws in [-1, 1] from the owner's random source. Each refresh
                // consumes two values from that sequence.
                double changeLevel = this.owner.csRamdom.GetDouble(-1, 1);
                double changeLevel2 = this.owner.csRamdom.GetDouble(-1, 1);
                
                double change = selfAttackDistance / 4 * 3* changeLevel;
                double change2 = selfAttackDistance / 4 * 3 * changeLevel2;
                // With range 4 the forward offset is 3 and the jitter is up to ±3 per axis. For
                // example, front (10,0), base (0,0) and draws 0.5 and -1 give (14.5, -3).
                targetPos = frontUnitInfo + dir * (selfAttackDistance / 4 * 3) 
                    +new CSPoint2D(change,change2);
            }
            else
            {
                // Here the table index comes from AttrContainer.GetVal(52) minus one. netID modulo
                // the list size picks the retreat point.
                int index = owner.netID % CSDataUtil.s_retreatRandomPos[(int)(self.AttrContainer.GetVal(52)) - 1].Count;
                targetPos = CSDataUtil.s_retreatRandomPos[(int)(self.AttrContainer.GetVal(52)) - 1][index];
            }
            // The log label reads CSBUCFollowMover, so entries from both movers share one label.
            owner.mgr.csLog.LogBtlDetail("CSBUCFollowMover UpdateTargetPos {0} {1} {2}", frontUnitId, this.targetPos.x, this.targetPos.y);
        }

        public override void Update(double delta)
        { 
            double selfAttackDistance = this.owner.LuaData.GetUnitAttr(53); //自己攻击距离
            double selfAttackDistance2Div4 = selfAttackDistance / 4;     //自己1/4攻击距离
            UpdateTargetPos();

            //这是为远程单位准备的，使用范围检查而不是是否攻击，攻击距离设为0即可
            if (CSPoint2D.DistanceSqr(pos, targetPos) >= selfAttackDistance2Div4 * selfAttackDistance2Div4)
            {
                base.Update(delta);
            }
        }
    }
}

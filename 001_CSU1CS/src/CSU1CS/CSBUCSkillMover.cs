/*
 * Moves a unit toward owner.skillMoveTargetPos over the duration in
 * owner.Movement.mSkillMoveDuration. The speed is fixed on the first step as distance divided by
 * that duration and then held constant. When the duration is zero or less, the unit is placed on
 * targetPos. A moveSpeed of -1 marks the speed as not yet computed; the constructor and Init set
 * it.
 */
using System;

namespace CSU1CS
{
    class CSBUCSkillMover : CSBUCMoverBase {
        public CSPoint2D targetPos;
        public CSPoint2D curDir;
        protected double tickTimer;
        public double moveSpeed = -1;

        public CSBUCSkillMover(CSBattleUnit owner) {
            Init(owner);
            this.moveSpeed = -1;

        }

        public override void Update(double delta) {
            double pass = (double)owner.Movement.mSkillMoveDuration;
            if (pass <= 0) {
                // Snaps to the last stored targetPos; if no step has run yet, that is the field's
                // default value.
                pos = targetPos;
            } else {
                targetPos = owner.skillMoveTargetPos;
                this.curDir = this.targetPos - this.pos;
                if (this.moveSpeed < 0) {
                    // For example, distance 6 and duration 2 give speed 3. Later ticks reuse 3
                    // even as the remaining distance shrinks.
                    this.moveSpeed = this.curDir.Length() / pass;
                }                
                this.curDir.Normalize();

                CSPoint2D originPos = this.pos;

                // Capping delta at the remaining duration bounds the last step. For example, speed
                // 3, pass 0.05 and delta 0.1 move 0.15.
                if (delta > pass) {
                    delta = pass;
                }

                double realSpeed = this.moveSpeed * delta;
                CSPoint2D dirPos = this.curDir * realSpeed ;
                this.pos = dirPos + originPos;                
                owner.mgr.csLog.LogBtlDetail("CSBUCSkillMover2 update {0} {1} {2} {3} {4} {5}"
                    ,curDir.x,curDir.y ,originPos.x,originPos.y,pos.x, pos.y );
                owner.mgr.csLog.LogBtlDetail("CSBUCSkillMover3 update {0} {1} {2} {3}"
                    ,realSpeed, delta,dirPos.x,dirPos.y );
            }
            owner.mgr.csLog.LogBtlDetail("CSBUCSkillMover update {0} {1} {2} {3}"
                , pass, targetPos.x, targetPos.y, moveSpeed);
        }

        public override void Init(CSBattleUnit owner) {
            base.Init(owner);
            this.moveSpeed = -1;
        }
        public void OnActive(bool active) {
            if (!active) {
                this.movement.ClearGridBlock();
            }
        }
    }
}

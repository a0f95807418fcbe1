/*
 * Moves a unit over the remaining skill-move time. CSMovement calls Update after counting
 * mSkillMoveDuration down, then copies pos and curDir back.
 */
namespace MELVAREX
{
    class CSBUCSkillMover : CSBUCMoverBase
    {
        public CSPoint2D targetPos;

        public CSPoint2D curDir;

        protected double tickTimer;

        public double moveSpeed = -1;

        public CSBUCSkillMover(CSBattleUnit owner)
        {
            Init(owner);
            moveSpeed = -1;
        }
        
               
        /// <summary>
        /// Speed is fixed on the first update as remaining distance over remaining time, so 4 units
        /// with 0.5 s left gives 8 per second. delta is clamped to the time left so one step cannot
        /// run past it, and once the time is used up pos snaps to targetPos.
        /// </summary>
        public override void Update(double delta)
        {
            double lastTime = owner.Movement.mSkillMoveDuration;
            if(lastTime <= 0)
            {
                pos = targetPos;
            }
            else
            {
                targetPos = owner.skillMoveTargetPos;
                curDir = targetPos - pos;
                // -1 marks the speed as not yet computed; only the constructor and Init set it
                // back.
                if(moveSpeed < 0)
                {
                    moveSpeed = curDir.Length() / lastTime;
                }
                curDir.Normalize();
                CSPoint2D lastPos = pos;
                if (delta > lastTime)
                {
                    delta = lastTime;
                }
                double dis = moveSpeed * delta;
                CSPoint2D disVec = curDir * dis;  
                pos = disVec + lastPos;
                owner.mgr.csLog.LogBtlDetail("CSBUCSkillMover2 update {0} {1} {2} {3} {4} {5}", curDir.x, curDir.y, lastPos.x, lastPos.y, pos.x, pos.y);
                owner.mgr.csLog.LogBtlDetail("CSBUCSkillMover3 update {0} {1} {2} {3}", dis, delta, disVec.x, disVec.y);
            }
            owner.mgr.csLog.LogBtlDetail("CSBUCSkillMover update {0} {1} {2} {3}", lastTime, targetPos.x, targetPos.y, moveSpeed);
        }

        public override void Init(CSBattleUnit owner)
        {
            base.Init(owner);
            moveSpeed = -1;
        }

        public void OnActive(bool active)
        {
            if (!active)
            {
            }
        }
    }
}

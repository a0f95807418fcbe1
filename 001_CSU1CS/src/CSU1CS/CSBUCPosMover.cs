/*
 * Moves a unit in a straight line toward owner.posMoveTargetPos at owner.speed, with no path
 * finding, and stops exactly on the target rather than overshooting it. A step is dropped when its
 * end point falls in a static block for the unit's size.
 */
using System;
namespace CSU1CS
{
    class CSBUCPosMover : CSBUCMoverBase
    {
        public CSPoint2D targetPos;
        public CSPoint2D curDir;
        protected double tickTime;

        public CSBUCPosMover(CSBattleUnit owner)
        {
            Init(owner);
        }

        public override void Init(CSBattleUnit owner)
        {
            base.Init(owner);
        }

        public void OnActive(bool active)
        {
            if (!active)
            {
                // Deactivation releases the grid cells held by the movement component.
                this.movement.ClearGridBlock();
            }
        }

        //寻路按静止障碍物处理，行走中以半径来算
        public override void Update(double delta)
        {
            this.targetPos = owner.posMoveTargetPos;
            this.curDir = this.targetPos - this.pos;
            double distance = this.curDir.Length();
            this.curDir.Normalize();

            CSPoint2D originPos = this.pos;

            double speed = owner.speed;
            double moveDistance = speed * delta;
            // Clamping lands the unit on the target. For example, speed 5, delta 0.1 and 0.3 left
            // moves 0.3, not 0.5.
            if (moveDistance > distance)
            {
                moveDistance = distance;
            }

            CSPoint2D offset = this.curDir * moveDistance;
            CSPoint2D newPos = originPos + offset;

            //检查新位置是否可通行
            int newPosX;
            int newPosY;
            CSBUCMoverBase.CSPointToPathFindPoint(newPos, out newPosX, out newPosY);
            // The size passed to the block test is ceil(attribute 37 × 2); for example, 1.2 gives
            // 3.
            bool ptInStaticBlock = owner.mgr.pathFinder.isPtInStaticBlock(newPosX, newPosY, (char)(ushort)Math.Ceiling(owner.LuaData.GetUnitAttr(37) * 2), (char)owner.moveBlockFilter);
            // A non-positive attribute 37 bypasses the block test. A blocked step leaves pos
            // unchanged, with no sliding along the obstacle.
            if (!ptInStaticBlock || owner.LuaData.GetUnitAttr(37) <= 0)
            {
                pos = newPos;
            }

        }
    }
}

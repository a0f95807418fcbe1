/*
 * Moves the camera along x each frame by a speed-up, steady and slow-down profile from an
 * AccelerateCfg. It stops when the configured distance is covered or the phases' total time runs
 * out. Update computes this frame's step and GetMovement returns it. The event writes its changing
 * speed back into the config object, so a config should not be shared or reused across events.
 */
using UnityEngine;

public class BaseDesttoryCameraEvent : ICameraEffectEvent
{
    //移动的朝向：本屏往右-正方向 下一屏往右-负方向   
    AccelerateCfg mAccerateCfg;
    public float duration;//效果总时间
    float totalTime = 0;
    float timer = 0;    //运动总计时
    float incAvgTime = 0;
    Vector3 frameMovement = Vector3.zero;       //当前帧移动值
    Vector3 remainMovement = Vector3.zero;      //剩余移动距离

    public BaseDesttoryCameraEvent(AccelerateCfg cfg)
    {
        mAccerateCfg = cfg;
        // Total time bounds the move even when the distance is never reached; for example, 0.2 +
        // 0.5 + 0.3 gives 1 second.
        totalTime = mAccerateCfg.increaseTime + mAccerateCfg.avgTime + mAccerateCfg.decreaseTime;
        incAvgTime = mAccerateCfg.increaseTime + mAccerateCfg.avgTime;
        // The remaining distance keeps the sign of distance, and that sign picks the branch in
        // Update.
        remainMovement.x = mAccerateCfg.distance;
    }

    public U1CameraCtrlEvent GetEvent()
    {
        return U1CameraCtrlEvent.CCE_ACCELERATE_CAMERA;
    }

    public bool Update(float deltaTime, Transform curState)
    {
        //增速 匀速 减速 计算帧移动距离和靠近距离
        switch (mAccerateCfg.type)
        {
            case AccelerateCfg.MoveType.DEC:
                frameMovement.x = mAccerateCfg.protectSpeed * deltaTime - 0.5f * mAccerateCfg.decreaseAcc * deltaTime * deltaTime;
                // Speed is stored back into the config, so the next frame continues from it.
                mAccerateCfg.protectSpeed -= mAccerateCfg.decreaseAcc * deltaTime;
                break;
            case AccelerateCfg.MoveType.AVG_DEC:
                if (timer < mAccerateCfg.avgTime)
                {
                    frameMovement.x = mAccerateCfg.protectSpeed * deltaTime;
                }
                else
                {
                    frameMovement.x = mAccerateCfg.protectSpeed * deltaTime - 0.5f * mAccerateCfg.decreaseAcc * deltaTime * deltaTime;
                    mAccerateCfg.protectSpeed -= mAccerateCfg.decreaseAcc * deltaTime;
                }
                break;
            case AccelerateCfg.MoveType.INC_AVG_DEC:
                if (timer < mAccerateCfg.increaseTime)
                {
                    frameMovement.x = mAccerateCfg.initSpeed * deltaTime - 0.5f * mAccerateCfg.increaseAcc * deltaTime * deltaTime;
                    mAccerateCfg.initSpeed += mAccerateCfg.increaseAcc * deltaTime;
                }
                else if (timer < incAvgTime)
                {
                    frameMovement.x = mAccerateCfg.initSpeed * deltaTime;
                }
                else
                {
                    frameMovement.x = mAccerateCfg.initSpeed * deltaTime - 0.5f * mAccerateCfg.decreaseAcc * deltaTime * deltaTime;
                    mAccerateCfg.initSpeed -= mAccerateCfg.decreaseAcc * deltaTime;
                }
                break;
            default:
                break;
        }
        timer = timer + deltaTime;
        // With distance -3 and steps of 1, remainMovement goes -2, -1, 0 and the step comes out as
        // -1 each frame. On the frame that reaches 0, the step is zeroed and the event ends.
        if (mAccerateCfg.distance < 0)
        {
            //目标在后方
            //目标在后方-帧移动为负时才需要调整帧移动量
            remainMovement = remainMovement + frameMovement;
            frameMovement.x = -frameMovement.x;
            if (frameMovement.x > 0)
            {
                frameMovement.x = 0;
            }
            if (remainMovement.x >= 0)
            {
                frameMovement.x = 0;
                remainMovement.x = 0;
                return true;
            }
        }
        else
        {
            //目标在前方
            remainMovement = remainMovement - frameMovement;
            // Negative steps are clamped to zero so the camera never moves backward, although
            // remainMovement has already grown by that step.
            if (frameMovement.x < 0)
            {
                frameMovement.x = 0;
            }
            if (remainMovement.x <= 0)
            {
                frameMovement.x = 0;
                remainMovement.x = 0;
                return true;
            }
        }

        if (timer >= totalTime)
        {
            // Ending by time leaves the last computed step in frameMovement, unlike ending by
            // distance.
            timer = 0;
            return true;
        }
        return false;
    }

    public Vector3 GetMovement()
    {
        return frameMovement;
    }

    public Quaternion GetRotation()
    {
        return Quaternion.identity;
    }

    public bool IsPermanent()
    {
        return true;
    }

    public void OnBreak()
    {
        duration = 0;
        // On a break, the remaining distance is handed out as one final step.
        frameMovement = remainMovement;
    }
}

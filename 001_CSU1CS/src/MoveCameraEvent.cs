/*
 * Spreads a set remaining camera move and rotation over duration seconds, handing out each frame's
 * share through GetMovement and GetRotation. SetMovement, SetRotation and duration should be set
 * before the first Update.
 */
using UnityEngine;

public class MoveCameraEvent : ICameraEffectEvent
{
    public float duration;//效果持续时间
    bool mIsDrag = false;
    Vector3 frameMovement = Vector3.zero;       //当前帧移动值      
    Vector3 remainMovement = Vector3.zero;      //剩余移动距离

    Quaternion frameRotation = Quaternion.identity;
    Quaternion remainRotation = Quaternion.identity;

    public MoveCameraEvent()
    {

    }

    public U1CameraCtrlEvent GetEvent()
    {
        return U1CameraCtrlEvent.CCE_MOVE_CAMERA;
    }

    //传入剩余距离
    public void SetMovement(Vector3 movement)
    {
        remainMovement = movement;
    }

    public void SetRotation(Quaternion rotation)
    {
        remainRotation = rotation;
    }

    public void SetIsDrag(bool isDrag)
    {
        mIsDrag = isDrag;
    }

    public bool Update(float deltaTime, Transform curState)
    {
        duration -= deltaTime;
        if (duration <= 0)
        {
            frameMovement = remainMovement;
            frameRotation = remainRotation;
            return true;
        }
        // When dragging, except on iOS and tvOS, the whole remainder is applied in one frame.
        if (mIsDrag && Application.platform != RuntimePlatform.IPhonePlayer && Application.platform != RuntimePlatform.tvOS)
        {
            frameMovement = remainMovement;
            frameRotation = remainRotation;
            return true;
        }
        // The share is this frame's part of the time left. With duration 1 and deltaTime 0.25,
        // duration drops to 0.75 and a third of the remaining move is given, leaving two thirds.
        float progress = deltaTime / duration;
        // Lerp clamps its weight, so a deltaTime larger than the time left yields the whole
        // remainder.
        frameMovement = Vector3.Lerp(Vector3.zero, remainMovement, progress);
        frameRotation = Quaternion.Lerp(Quaternion.identity, remainRotation, progress);
        remainMovement = remainMovement - frameMovement;
        remainRotation = Quaternion.Lerp(Quaternion.identity, remainRotation, (duration - deltaTime) / duration);
        return false;
    }

    public Vector3 GetMovement()
    {
        return frameMovement;
    }

    public Quaternion GetRotation()
    {
        return frameRotation;
    }

    public bool IsPermanent()
    {
        return true;
    }

    public void OnBreak()
    {
        duration = 0;
        frameMovement = remainMovement;
        frameRotation = remainRotation;
    }
}

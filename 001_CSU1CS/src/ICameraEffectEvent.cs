using UnityEngine;

/// <summary>
/// A camera effect run by the camera controller each frame: Update returns true when it is over;
/// GetMovement and GetRotation give this frame's offset.
/// </summary>
public interface ICameraEffectEvent
{
    U1CameraCtrlEvent GetEvent();
    bool Update(float deltaTime, Transform curState);
    Vector3 GetMovement();
    Quaternion GetRotation();
    bool IsPermanent();
    void OnBreak();
}

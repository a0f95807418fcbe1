/// <summary>
/// The kinds of camera effect events.
/// </summary>
public enum U1CameraCtrlEvent
{
    CCE_MOVE_CAMERA,
    CCE_SHAKE_CAMERA,
    CCE_ACCELERATE_CAMERA,
}

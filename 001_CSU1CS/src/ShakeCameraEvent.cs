/*
 * After an initial delay, jitters the camera for duration seconds by a fresh random x and y offset
 * within ±intensity each frame. Rotation stays identity.
 */
using UnityEngine;

public class ShakeCameraEvent : ICameraEffectEvent
{
    public float intensity = 1f;
    public float duration;//效果总时间
    public float delay = 0f;
    Vector3 frameMovement = Vector3.zero;
    Quaternion frameRotation = Quaternion.identity;

    public ShakeCameraEvent()
    {
    }

    public U1CameraCtrlEvent GetEvent()
    {
        return U1CameraCtrlEvent.CCE_SHAKE_CAMERA;
    }

    public bool Update(float deltaTime, Transform curState)
    {
        // The frame that ends the delay also starts counting down duration.
        delay -= deltaTime;
        if (delay > 0)
        {
            return false;
        }
        duration -= deltaTime;
        if (duration <= 0)
        {
            // The final frame returns a zero offset.
            frameMovement = Vector3.zero;
            return true;
        }

        frameMovement.x = UnityEngine.Random.Range(-intensity, intensity);
        frameMovement.y = UnityEngine.Random.Range(-intensity, intensity);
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
        return false;
    }

    public void OnBreak()
    {
        duration = 0;
        frameMovement = Vector3.zero;
    }
}

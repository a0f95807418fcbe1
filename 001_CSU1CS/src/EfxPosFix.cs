using UnityEngine;

/// <summary>
/// Keeps an effect at its target's position (not its rotation) while the target lives.
/// </summary>
public class EfxPosFix : MonoBehaviour
{
    Transform mTarget;

    public void SetTarget(Transform target)
    {
        mTarget = target;
        LateUpdate();
    }

    void LateUpdate()
    {
        if (mTarget != null)
        {
            transform.position = mTarget.position;
        }
    }
}

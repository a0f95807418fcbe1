using UnityEngine;

/// <summary>
/// Flies a thrown projectile on a parabola from where it is launched to ProjectileInfo.targetPos
/// under ProjectileInfo.gravity. With launchSpeed 1 the arc leaves at 45 degrees over flat ground;
/// a larger factor flies faster and flatter. At the target the explosion effect is shown there and
/// the projectile goes back to the pool.
/// </summary>
public class ProjectileController : WELLANOMonoBehaviour
{
    public const float MinFlyTime = 0.1f;
    public const float ExplosionLifeTime = 3.0f;

    ProjectileInfo mInfo;
    Vector3 mVelocity;
    float mFlyTime;
    float mTimer;

    public void Launch(ProjectileInfo info)
    {
        mInfo = info;
        Vector3 start = transform.position;
        Vector3 flat = new Vector3(info.targetPos.x - start.x, 0, info.targetPos.z - start.z);
        float dist = flat.magnitude;
        mFlyTime = Mathf.Max(Mathf.Sqrt(2 * dist / info.gravity) / info.launchSpeed, MinFlyTime);
        mVelocity = flat / mFlyTime;
        mVelocity.y = (info.targetPos.y - start.y + 0.5f * info.gravity * mFlyTime * mFlyTime) / mFlyTime;
        mTimer = 0;
    }

    void Update()
    {
        if (mInfo == null)
        {
            return;
        }
        float dt = Time.deltaTime;
        mTimer += dt;
        if (mTimer >= mFlyTime)
        {
            Hit();
            return;
        }
        transform.position = transform.position + mVelocity * dt;
        mVelocity.y -= mInfo.gravity * dt;
        transform.rotation = Quaternion.LookRotation(mVelocity);
    }

    void Hit()
    {
        transform.position = mInfo.targetPos;
        if (mInfo.explosionEfx != null)
        {
            mInfo.explosionEfx.transform.position = mInfo.targetPos;
            mInfo.explosionEfx.SetActive(true);
            BGObjectPoolManager.Instance.Destroy(mInfo.explosionEfx, ExplosionLifeTime);
        }
        mInfo = null;
        BGObjectPoolManager.Instance.Destroy(gameObject, -1f);
    }
}

using UnityEngine;

/// <summary>
/// Parameter bundle for a thrown projectile: flight time, world-space target point, launch speed
/// factor and gravity shape the arc.
/// </summary>
public class ProjectileInfo
{
    /// <summary>
    /// 飞行物模型
    /// </summary>
    public GameObject projectileObj;

    /// <summary>
    /// 爆炸特效模型
    /// </summary>
    public GameObject explosionEfx;

    /// <summary>
    /// 控制
    /// </summary>
    public ProjectileController controller;

    /// <summary>
    /// 出手到命中的飞行物flyTime
    /// </summary>
    public float time;

    /// <summary>
    /// 目标点世界坐标位置
    /// </summary>
    public Vector3 targetPos = Vector3.zero;

    /// <summary>
    /// 飞行初速度大小的乘数系数, 控制抛物线曲线
    /// </summary>
    public float launchSpeed = 1.0f;

    /// <summary>
    /// 发射点名字
    /// </summary>
    public string launchPoint = string.Empty;

    /// <summary>
    /// 重力加速度系数，控制抛物线曲线
    /// </summary>
    public float gravity = 10.0f;
}

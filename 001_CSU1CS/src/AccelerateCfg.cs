/*
 * Holds the speeds, accelerations, distance and phase times for a camera move made of speed-up,
 * steady and slow-down phases.
 */
using UnityEngine;
using UnityEngine.Rendering;

public class AccelerateCfg
{
    //初速度
    public float initSpeed;
    //匀速/减速阶段速度
    public float protectSpeed;
    //增加加速度
    public float increaseAcc;
    //减速加速度
    public float decreaseAcc;
    //移动距离
    public float distance;
    //加速过程时间
    public float increaseTime;
    //匀速过程时间
    public float avgTime;
    //减速过程时间
    public float decreaseTime;
    // 运动类型
    public MoveType type = MoveType.INC_AVG_DEC;

    /// <summary>
    /// Chooses which of the phases the move uses.
    /// </summary>
    public enum MoveType
    {
        DEC = 1,
        AVG_DEC = 2,
        INC_AVG_DEC = 3,
    }
}

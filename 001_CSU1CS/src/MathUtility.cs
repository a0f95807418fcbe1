using UnityEngine;

/// <summary>
/// Quaternion helpers that keep a NaN out of transforms.
/// </summary>
public static class MathUtility
{
    // The value, or the fallback when any component of the value is NaN.
    public static Quaternion NaNSafeQuaternion(Quaternion value, Quaternion fallback)
    {
        if (float.IsNaN(value.x) || float.IsNaN(value.y) || float.IsNaN(value.z) || float.IsNaN(value.w))
        {
            return fallback;
        }
        return value;
    }

    // A copy of src for dst; dst is kept when src holds a NaN.
    public static Quaternion CopyQuaternion(Quaternion dst, Quaternion src)
    {
        return NaNSafeQuaternion(new Quaternion(src.x, src.y, src.z, src.w), dst);
    }
}

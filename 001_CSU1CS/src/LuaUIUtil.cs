using UnityEngine;

/// <summary>
/// UI layout helpers shared with Lua.
/// </summary>
public static class LuaUIUtil
{
    public const float AspectLow = 4f / 3f;
    public const float AspectHigh = 16f / 9f;

    /// <summary>
    /// A layout value for this screen: pcLow/pcHigh (or, on mobile, mobileLow/mobileHigh) are the
    /// values at the 4:3 and 16:9 aspects, interpolated linearly by the screen's aspect and held
    /// at the ends.
    /// </summary>
    public static Vector3 GetLinearInterpWithPCMobile(Vector3 pcLow, Vector3 pcHigh, Vector3 mobileLow, Vector3 mobileHigh)
    {
        float aspect = (float)Screen.width / Screen.height;
        float t = Mathf.Clamp01((aspect - AspectLow) / (AspectHigh - AspectLow));
        if (Application.isMobilePlatform)
        {
            return Vector3.Lerp(mobileLow, mobileHigh, t);
        }
        return Vector3.Lerp(pcLow, pcHigh, t);
    }
}

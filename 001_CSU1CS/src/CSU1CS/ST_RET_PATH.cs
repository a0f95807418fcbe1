using System.Runtime.InteropServices;

namespace CSU1CS
{
    /// <remarks>
    /// 寻路点，和C++中保持一致 (grid units: world position × 100)
    /// </remarks>
    [StructLayout(LayoutKind.Sequential)]
    public struct Vec2
    {
        public int x;
        public int y;
    }

    /// <remarks>
    /// 寻路结果，和C++中保持一致：点数和最多256个点
    /// </remarks>
    [StructLayout(LayoutKind.Sequential)]
    public struct ST_RET_PATH
    {
        public int len;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 256)]
        public Vec2[] astPoints;
    }
}

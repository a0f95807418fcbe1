using UnityEngine;

namespace GSEnv
{
    /// <summary>
    /// Bounds tests for the shadow map.
    /// </summary>
    public static class GSBoundsEx
    {
        public static bool IsBoundsContainsBounds(Bounds outer, Bounds inner)
        {
            Vector3 oMin = outer.min, oMax = outer.max, iMin = inner.min, iMax = inner.max;
            return oMin.x <= iMin.x && oMin.y <= iMin.y && oMin.z <= iMin.z
                && oMax.x >= iMax.x && oMax.y >= iMax.y && oMax.z >= iMax.z;
        }

        /// <summary>
        /// False only when all 8 corners lie outside one plane of the clip space of cullingMatrix
        /// (projection * view).
        /// </summary>
        public static bool IsBoundsInCamera(Bounds bounds, Matrix4x4 cullingMatrix)
        {
            Vector3 min = bounds.min, max = bounds.max;
            int allOut = 0x3f;
            for (int i = 0; i < 8; i++)
            {
                Vector4 p = cullingMatrix * new Vector4((i & 1) == 0 ? min.x : max.x, (i & 2) == 0 ? min.y : max.y, (i & 4) == 0 ? min.z : max.z, 1);
                int code = 0;
                if (p.x < -p.w) code |= 1;
                if (p.x > p.w) code |= 2;
                if (p.y < -p.w) code |= 4;
                if (p.y > p.w) code |= 8;
                if (p.z < -p.w) code |= 16;
                if (p.z > p.w) code |= 32;
                allOut &= code;
            }
            return allOut == 0;
        }
    }
}

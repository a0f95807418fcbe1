/*
 * Static helpers: logging wrappers, profiling hooks whose bodies are empty, a component lookup
 * that falls back to children, and bounding-box math. GetBoundsPoints produces a box's eight
 * corners. GetTranslatedBounds transforms those corners and refits them into a new axis-aligned
 * box, while GetBoundsContainsPoint fits a box to arbitrary world points in an object's own space.
 */
using UnityEngine;

namespace GSEnv
{
    public class GSEnvUtil
    {
        public static void Log(string log)
        {
            WELLANOLog.LogInfo(log);
        }
        public static void LogError(string log)
        {
            WELLANOLogBase.LogErr(log);
        }
        public static void LogImpt(string log)
        {
            WELLANOLog.LogImpt(log);
        }
        public static void ProfileBegin(string name)
        {
        }

        public static void ProfileEnd()
        {
        }

        /// <summary>
        /// Checks the object itself first and searches its children only when that finds nothing.
        /// </summary>
        public static T GetComponentInObject<T>(GameObject obj)
        {
            T item = obj.GetComponent<T>();
            if (item == null)
            {
                item = obj.GetComponentInChildren<T>();
            }

            return item;
        }

        /// <summary>
        /// Returns the tight object-space box around the points.
        /// </summary>
        public static Bounds GetBoundsContainsPoint(Matrix4x4 worldToObjectMat, Vector3[] points)
        {
            // Extreme seeds, so the first transformed point replaces both min and max on every
            // axis.
            Vector3 min = Vector3.one * float.MaxValue;
            Vector3 max = Vector3.one * float.MinValue;
            foreach (Vector3 p in points)
            {
                // Points arrive in world space and are mapped into the object's space before
                // fitting, so the returned box is in that space.
                Vector3 t = worldToObjectMat.MultiplyPoint(p);
                //对于每个轴
                for (int i = 0; i < 3; ++i)
                {
                    min[i] = Mathf.Min(t[i], min[i]);
                    max[i] = Mathf.Max(t[i], max[i]);
                }
            }

            // Example: points spanning x from 0 to 2 give a center of 1 and a size of 2, so the
            // box covers x from 0 to 2.
            Bounds b = new Bounds((max + min) * 0.5f, max - min);

            return b;
        }

        /// <summary>
        /// Transforms all eight corners and refits an axis-aligned box. The result is the tight
        /// fit around the transformed corners.
        /// </summary>
        public static Bounds GetTranslatedBounds(Bounds bounds, Matrix4x4 translateMatrix)
        {
            // Infinity seeds, so the first corner always replaces both min and max. A unit cube
            // rotated 45 degrees about y refits to about 1.414 wide in x and z.
            Vector3 min = Vector3.one * float.PositiveInfinity;
            Vector3 max = Vector3.one * float.NegativeInfinity;
            Vector3[] points = new Vector3[8];
            GetBoundsPoints(bounds, points, translateMatrix);

            foreach (Vector3 p in points)
            {
                //对于每个轴
                for (int i = 0; i < 3; ++i)
                {
                    min[i] = Mathf.Min(p[i], min[i]);
                    max[i] = Mathf.Max(p[i], max[i]);
                }
            }
            return new Bounds((max + min) * 0.5f, max - min);
        }

        /// <summary>
        /// Writes points[0] to points[7], so the array needs at least eight slots. Signs run with x
        /// outermost and z innermost: with center 0 and extents (1,2,3), points[0] is (-1,-2,-3)
        /// and points[1] is (-1,-2,3).
        /// </summary>
        public static void GetBoundsPoints(Bounds b, Vector3[] points, Matrix4x4? mat = null)
        {
            // Without a matrix the corners stay in the bounds' own space.
            Matrix4x4 m = mat.HasValue ? mat.Value : Matrix4x4.identity;
            //保存结果的索引
            int index = 0;
            for (int i = -1; i <= 1; i += 2)
                for (int j = -1; j <= 1; j += 2)
                    for (int k = -1; k <= 1; k += 2)
                    {
                        Vector3 p = b.extents;
                        p.x *= i;
                        p.y *= j;
                        p.z *= k;
                        p += b.center;
                        // The matrix is applied after adding the center, so it acts on the actual
                        // corner positions.
                        p = m.MultiplyPoint(p);
                        points[index++] = p;
                    }
        }

        public static void DestroyRuntimeObject(Object obj)
        {
            // Object.Destroy takes effect after the current update loop, not at once.
            Object.Destroy(obj);
        }
    }
}

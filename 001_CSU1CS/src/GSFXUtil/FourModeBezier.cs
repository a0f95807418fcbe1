/*
 * Evaluates the curve in Bernstein form from five points fixed at construction.
 */
using UnityEngine;

namespace GSFXUtil
{
    /// <summary>
    /// A Bezier curve of degree four through five control points.
    /// </summary>
    public class FourModeBezier
    {
        Vector3 p0, p1, p2, p3, p4;

        public FourModeBezier(Vector3 p0, Vector3 p1, Vector3 p2, Vector3 p3, Vector3 p4)
        {
            this.p0 = p0;
            this.p1 = p1;
            this.p2 = p2;
            this.p3 = p3;
            this.p4 = p4;
        }

        public Vector3 GetValueAtT(float t)
        {
            float u = 1 - t;
            // Weights 1, 4, 6, 4, 1 sum to one, so t=0 gives p0, t=1 gives p4, and t=0.5 weighs
            // the points 1/16, 4/16, 6/16, 4/16, 1/16.
            return p0 * (u * u * u * u) + p1 * (4 * u * u * u * t) + p2 * (6 * u * u * t * t) + p3 * (4 * u * t * t * t) + p4 * (t * t * t * t);
        }
    }
}

using UnityEngine;

namespace GSEnv
{
    /// <summary>
    /// Tells whether bounds are seen (e.g. by a camera component), for culling.
    /// </summary>
    public interface IDetector
    {
        bool IsDetected(Bounds bounds);
    }
}

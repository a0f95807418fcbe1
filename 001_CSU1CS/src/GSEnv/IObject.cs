using UnityEngine;

namespace GSEnv
{
    /// <summary>
    /// An object placed in the scene's culling space by its bounds.
    /// </summary>
    public interface IObject
    {
        Bounds bounds { get; set; }
        BoundingSphere boundingSphere { get; set; }
    }
}

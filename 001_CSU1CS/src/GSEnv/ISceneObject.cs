using UnityEngine;

namespace GSEnv
{
    /// <summary>
    /// A scene object that is shown under a parent when it comes into view.
    /// </summary>
    public interface ISceneObject : IObject
    {
        bool OnShow(Transform parent);
    }
}

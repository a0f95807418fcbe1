using UnityEngine;

namespace GSFXUtil
{
    /// <summary>
    /// The data an effect takes from a unit outside battle: the nearest parent that holds skinned
    /// meshes, and those meshes. InitOver stays false when no parent holds one.
    /// </summary>
    public class NonCombatUnitBaseData
    {
        public bool InitOver = false;
        public Transform rootParent;
        public SkinnedMeshRenderer[] skinnedMeshRenderers;

        public void Init(Transform node)
        {
            for (Transform t = node.parent; t != null; t = t.parent)
            {
                SkinnedMeshRenderer[] renderers = t.GetComponentsInChildren<SkinnedMeshRenderer>();
                if (renderers.Length > 0)
                {
                    rootParent = t;
                    skinnedMeshRenderers = renderers;
                    InitOver = true;
                    return;
                }
            }
        }
    }
}

using UnityEngine;
using UnityEngine.Rendering;

namespace GSEnv
{
    /// <summary>
    /// A shadow caster registered with GSShadowMapCollecter: draws itself into the shadow command
    /// buffer.
    /// </summary>
    public interface GSShadowRenderer
    {
        void DrawShadowCB(ref CommandBuffer shadowCB, Material shadowMat, int shadowPass);
    }
}

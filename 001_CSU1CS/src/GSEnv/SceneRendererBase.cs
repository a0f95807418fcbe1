/*
 * Base component for scene renderers, which must refresh a detector, report renderer bounds and
 * spheres, and record drawing into a command buffer with a material and pass.
 */
using UnityEngine;
using System.Collections.Generic;
using UnityEngine.Rendering;

namespace GSEnv
{ 
	public abstract class SceneRendererBase :  MonoBehaviour, IRenderer
	{ 
        public abstract void RefreshDetector(IDetector detector);

        public abstract List<Bounds> GetRenderersBounds();
        public abstract List<BoundingSphere> GetRenderersBoundingSpheres();

        public abstract void DoRender(CommandBuffer cb, Material mat, int pass);

    }
}

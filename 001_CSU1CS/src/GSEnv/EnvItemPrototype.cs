/*
 * Describes one environment prototype by asset path and loads or unloads it by reference count.
 * Update must be called every frame and walks Idle, Loading, Show and Unload. A positive count
 * starts an AsyncLoadEnvPrototypeRequest, and a finished load fills prototype, mesh, materials and
 * layer. If the count stays at zero longer than the delay, the asset is released back to the pool
 * manager.
 */
using System;
using UnityEngine;

namespace GSEnv
{
    [Serializable]
    public class EnvItemPrototype
    {
        public string assetPath;
        [NonSerialized, HideInInspector]
        public GameObject prototype;
        [NonSerialized, HideInInspector]
        public Mesh mesh;
        [NonSerialized, HideInInspector]
        public Material[] materials;
        [NonSerialized]
        public Material[] oriMaterials;
        public int layer;
        [NonSerialized, HideInInspector]
        public PrototypeState state;
        [NonSerialized, HideInInspector]
        public AsyncLoadEnvPrototypeRequest loadRequest;
        [NonSerialized, HideInInspector]
        public int refCnt;

        float deleteTimer;

        public bool instanced;

        public void AddReference()
        {
            refCnt++;
        }

        public void RemoveReference ()
        {
            refCnt--;
        }
        
        public void Clear ()
        {
        	// Only drops the count; later Update calls notice the zero.
        	refCnt = 0;        	
        }
        
        public void Update (float deleteDelay, float deltaTime)
        {
            if (state == PrototypeState.Idle)
            {
                if (refCnt > 0)
                {
                    loadRequest = new AsyncLoadEnvPrototypeRequest(assetPath);
                    state = PrototypeState.Loading;
                }
            }
            else if (state == PrototypeState.Loading)
            {
                // The count is not checked while loading, so a load always runs to completion and
                // enters Show with the timer reset.
                if (loadRequest.UpdateAsyncLoad() == false)
                {
                    loadRequest.GetLoadedPrototype(this);
                    state = PrototypeState.Show;
                    loadRequest = null;
                    deleteTimer = 0;
                }
            }
            else if (state == PrototypeState.Show)
            {
                if (refCnt == 0)
                {
                    deleteTimer += deltaTime;
                    // The test is strictly greater. With deleteDelay 2 and deltaTime 0.5 the timer
                    // reads 0.5, 1, 1.5, 2, 2.5, so the fifth zero-reference frame moves to Unload
                    // and the next call unloads.
                    if (deleteTimer > deleteDelay)
                        state = PrototypeState.Unload;
                }
                else
                    deleteTimer = 0;
            }
            else if (state == PrototypeState.Unload)
            {
                if (refCnt > 0)
                {
                    state = PrototypeState.Show;
                }
                else
                {
                    prototype = null;
                    mesh = null;
                    materials = null;

                    BGObjectPoolManager.Instance.UnloadAsset(assetPath, true);
                    state = PrototypeState.Idle;
                }
            }
        }
	}
}

/*
 * Loads a prototype GameObject through the pool manager and copies its renderer data into an
 * EnvItemPrototype. The constructor starts the load, and UpdateAsyncLoad is polled until it
 * reports false; only then does GetLoadedPrototype fill anything.
 */
using UnityEngine; 
namespace GSEnv
{ 
    public class AsyncLoadEnvPrototypeRequest
    {
        GameObject protoGO = null;
        AsyncPoolLoadAssetRequest loadRequest = null;

        public AsyncLoadEnvPrototypeRequest(string assetPath)
        {
            loadRequest = BGObjectPoolManager.Instance.AsyncLoadAsset<GameObject>(assetPath, BGPoolEntry.KeepType.KT_Immediate);
        }

        public EnvItemPrototype GetLoadedPrototype(EnvItemPrototype proto)
        {
            // A null proto gets a fresh instance. If the load produced no GameObject, the proto
            // comes back with its fields untouched.
            if (proto == null)
                proto = new EnvItemPrototype();

            if (protoGO != null)
            {
                proto.prototype = protoGO;

                // The loaded GameObject is expected to carry both a MeshRenderer and a MeshFilter.
                MeshRenderer mr = protoGO.GetComponent<MeshRenderer>();
                proto.materials = mr.sharedMaterials;

                MeshFilter mf = protoGO.GetComponent<MeshFilter>();
                proto.mesh = mf.sharedMesh;

                proto.layer = protoGO.layer;

                if (proto.materials != null && proto.materials.Length > 0)
                {
                    // Instancing stays on only if every non-null material enables it, so one
                    // material without it makes the prototype false. An array of only nulls gives
                    // true, and an empty array leaves instanced as it was.
                    bool instanced = true;
                    for (int i = 0; i < proto.materials.Length; i++)
                    {
                        if (proto.materials[i] != null)
                        {
                            instanced &= proto.materials[i].enableInstancing;
                        }
                    }
                    proto.instanced = instanced;
                }
            }

            return proto;
        } 

        public bool UpdateAsyncLoad()
        {
            if (loadRequest != null && loadRequest.IsDone())
            {
                protoGO = loadRequest.GetAsset() as GameObject;
                return false;
            }

            return true;
        }
    }

}

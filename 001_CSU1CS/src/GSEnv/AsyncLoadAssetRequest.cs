/*
 * Wraps one pooled asynchronous asset load. AsyncLoad starts it, UpdateAsyncLoad is polled until
 * the pooled request finishes and copies the asset, and GetLoadedAsset then casts that copy; Abort
 * passes cancellation to the pooled request.
 */
using UnityEngine;

namespace GSEnv
{ 
    public class AsyncLoadAssetRequest
    {
        Object asset = null;
        AsyncPoolLoadAssetRequest loadRequest = null;

        public AsyncLoadAssetRequest()
        {

        }

        public bool AsyncLoad<T>(string assetPath)
            where T : UnityEngine.Object
        {
            // Each call replaces any earlier request held here; false means the pool manager
            // returned none.
            loadRequest = BGObjectPoolManager.Instance.AsyncLoadAsset<T>(assetPath, BGPoolEntry.KeepType.KT_Immediate);

            if (loadRequest == null)
                return false;

            return true;
        }

        public bool AsyncLoad<T>(string assetPath, string subAssetName)
            where T : UnityEngine.Object
        {
            loadRequest = BGObjectPoolManager.Instance.AsyncLoadAsset<T>(assetPath, BGPoolEntry.KeepType.KT_Immediate);

            if (loadRequest == null)
                return false;
           
            return true;
        }

        public T GetLoadedAsset<T>()
            where T : UnityEngine.Object
        {
            // Null until UpdateAsyncLoad has seen the request finish, or when the asset is not a
            // T.
            return asset as T;
        }

        public bool IsDone ()
        {
        	if (loadRequest != null && loadRequest.IsDone())
        		return true;
        	return false;
        }
        public bool UpdateAsyncLoad()
        {
            // True means still waiting. IsDone can already be true before this call has copied the
            // asset.
            if (loadRequest != null && loadRequest.IsDone())
            {
                asset = loadRequest.GetAsset();
                return false;
            }

            return true;
        }

        public void Abort ()
        {
        	if (loadRequest != null)
        		loadRequest.Abort();
        }
    }
}

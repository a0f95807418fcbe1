/*
 * Keeps loaded asset bundles with a reference count and defines polled asynchronous asset loads.
 * One kind waits for the manager to hand over a loaded bundle and then starts an async asset
 * request from it. The other already holds its asset and only counts down a delay. Callers call
 * Update each frame while it returns true, then check IsDone and read GetAsset; Abort drops the
 * references the operation holds.
 */
using System;
using UnityEngine;
using CSU1CS;

// 单个bundle
public class BGLoadedAssetBundle
{
	/// <summary>
	/// Starts at whatever count the caller passes; nothing in this file changes it.
	/// </summary>
	public int refCount;
	public AssetBundle bundle;

	public BGLoadedAssetBundle(AssetBundle _bundle, int _refCount) 
	{
			
		bundle = _bundle;
		refCount = _refCount;
	}
	
}

public abstract class BaseABAsyncLoadAssetOperation
{

    /// <summary>
    /// Only the simulated operation fills this field; the bundle-based operation reads its asset
    /// from the request instead.
    /// </summary>
    protected UnityEngine.Object asset;
    public abstract UnityEngine.Object GetAsset();
    public abstract bool IsDone();

    public abstract void Abort();
    public abstract bool Update();

}



// 单个Asset的异步加载
 public class ABAsyncAssetLoadOperation<T> : BaseABAsyncLoadAssetOperation where T : UnityEngine.Object
{

	private BGAssetBundleManager abManager;
	private string bundleName;
	private string assetName;

	private bool isDone = false;
	private AssetBundleRequest request = null;
    private string downloadErr;
	private AssetBundle bundle;

	private string depby;

	public ABAsyncAssetLoadOperation (BGAssetBundleManager abManager,string bundleName, string assetName, string depby)
	{
		this.abManager = abManager;

		this.bundleName = bundleName;
		this.assetName = assetName;
		this.depby = depby;
	}

	// 获取asset
	public override UnityEngine.Object GetAsset ()
	{
        if(assetName == null) { return null; }

        // Null until the request exists and has finished; a null assetName means a bundle-only
        // load, so there is never an asset to return.
        if(request != null && IsDone())
        {
            return request.asset;
        }
        else
			return null;
	}
		
	/// <summary>
	/// Determines whether this instance is done.
	/// </summary>
	public override bool IsDone()
	{
        // 如果有请求失败，则算结束
		if(request == null && downloadErr != null && downloadErr.Length > 0)
        {
            // A failed bundle fetch counts as done so polling can stop; the error is logged on
            // every IsDone call while it stays set.
            WELLANOLogBase.LogErr(downloadErr);
            return true;
        }



        if(assetName == null)
        {
            // With no asset named, the operation is finished as soon as it holds the bundle.
            return bundle != null;
        }

        return request != null && request.isDone;
	}
    
    public override bool Update()
    {
        // 也许在一个循环中两次调用本函数
        BGLoadedAssetBundle loadedAssetBundle = this.abManager.GetLoadedAssetBundle(bundleName, out downloadErr);
        // Returns true, asking for another poll, while the manager has no bundle yet. Once it
        // does, the bundle is taken, the asset request is started if an asset is named, and false
        // is returned. downloadErr is rewritten through the out parameter on every call.
        if(loadedAssetBundle != null)
        {
            bundle = loadedAssetBundle.bundle;

            if(assetName != null)
            {
                request = this.bundle.LoadAssetAsync<T>(assetName);
             
            }
            

            return false;
        }

        return true;
    }

    public override void Abort()
    {
        request = null;
        bundle = null;
    }
}




// 模拟异步加载Assets 用户编辑器 AssetDatabase.load Assets
public class SimulateABAsyncLoadAssetOperation : BaseABAsyncLoadAssetOperation {

    private float delayTestTimer = 0.0f;
    private bool isDone = false;

    public SimulateABAsyncLoadAssetOperation(UnityEngine.Object asset, float delayInterval)
    {

        this.asset = asset;
        this.delayTestTimer = delayInterval;
    }

    public override bool Update()
    {
        // With delayInterval 0.5 and 0.2-second frames, the timer goes 0.3, 0.1, then -0.1 on the
        // third call, which sets isDone and returns false; a negative delay finishes on the first
        // call.
        if (delayTestTimer >= 0.0f)
        {
            delayTestTimer -= Time.deltaTime;
        }

        isDone = delayTestTimer < 0.0f;

        return !isDone;

    }

    public override bool IsDone()
    {
        return this.isDone;
    }


    public override UnityEngine.Object GetAsset()
    {
        return this.asset;
    }

    public override void Abort()
    {
        // Only the asset is cleared; isDone keeps its value.
        asset = null;
    }
}

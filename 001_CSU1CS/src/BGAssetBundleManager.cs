/*
 * Tracks asset bundles by name with a reference count per loaded bundle. Every load, synchronous
 * or asynchronous, adds one reference and every unload drops one, and a bundle is unloaded when
 * its count reaches zero. Dependences registered with AddDependence are loaded with a bundle and
 * released when it is removed; each records the parent's name in its depby list. Asynchronous
 * loads of one bundle share a single request, whose count and callbacks go into the loaded entry
 * in Update, or earlier if a synchronous load of that bundle comes first.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Threading;
using UnityEngine;

/// <summary>
/// Loads asset bundles from the loading path (sync or async), keeps the loaded ones with a
/// reference count and the names of those that asked for them ("depby"), loads the dependences
/// added for a bundle, unloads, and gives counters and stats. Without a bundle folder it runs in
/// simulate mode, where assets come from Resources.
/// </summary>
public class BGAssetBundleManager
{
    public delegate void DownloadingAsyncCallBack<T>(T obj);

    /// <summary>
    /// One asynchronous load in progress: the shared request, the callbacks waiting on it, and how
    /// many requests asked for it.
    /// </summary>
    class AsyncLoading
    {
        public AssetBundleCreateRequest request;
        public List<DownloadingAsyncCallBack<AssetBundle>> callbacks = new List<DownloadingAsyncCallBack<AssetBundle>>();
        public int refCount;
    }

    /// <summary>
    /// Created on first access through Instance; the setter can replace it.
    /// </summary>
    static BGAssetBundleManager s_instance;
    public static BGAssetBundleManager Instance
    {
        get
        {
            if (s_instance == null)
            {
                s_instance = new BGAssetBundleManager();
            }
            return s_instance;
        }
        set { s_instance = value; }
    }

    public static BGAssetBundleManager GetInstance()
    {
        return Instance;
    }

    /// <summary>
    /// Captured by the static initializer on whichever thread first touches the class; Init
    /// overwrites it with the calling thread.
    /// </summary>
    static int s_mainThreadID = Thread.CurrentThread.ManagedThreadId;
    public static bool IsMainThread
    {
        get { return Thread.CurrentThread.ManagedThreadId == s_mainThreadID; }
    }

    public static bool Debug_RecordLoading = false;
    /// <summary>
    /// Names of bundles newly loaded while Debug_RecordLoading is on, in load order; StopRecordLoad
    /// logs them.
    /// </summary>
    static List<string> s_recordedLoads = new List<string>();

    public int counterLoadBundle = 0;
    public int counterUnloadBundle = 0;
    /// <summary>
    /// Seconds an asynchronous asset load is held back (GM test of slow loading).
    /// </summary>
    public float asyncLoadTestDelay = 0f;

    Dictionary<string, BGLoadedAssetBundle> loadedBundles = new Dictionary<string, BGLoadedAssetBundle>();
    /// <summary>
    /// For each bundle, the names that asked for it, with one entry per reference taken with a
    /// depby, so a name can appear more than once.
    /// </summary>
    Dictionary<string, List<string>> bundleDepbys = new Dictionary<string, List<string>>();
    /// <summary>
    /// Dependences declared with AddDependence; they are loaded after their parent and released
    /// when it is removed.
    /// </summary>
    Dictionary<string, List<string>> dependences = new Dictionary<string, List<string>>();
    /// <summary>
    /// Asynchronous loads in progress, by bundle name; an entry leaves this table when its load
    /// moves into loadedBundles.
    /// </summary>
    Dictionary<string, AsyncLoading> loadings = new Dictionary<string, AsyncLoading>();
    /// <summary>
    /// Last load failure per bundle. Only a successful synchronous load removes an entry, and while
    /// one is present GetLoadedAssetBundle returns null.
    /// </summary>
    Dictionary<string, string> loadErrors = new Dictionary<string, string>();
    /// <summary>
    /// Null turns bundle logging off, an empty string logs every bundle, and any other value logs
    /// only that bundle.
    /// </summary>
    string debugBundle = null;

    public void Init()
    {
        // Call this on the main thread, or IsMainThread will compare against the wrong thread.
        s_mainThreadID = Thread.CurrentThread.ManagedThreadId;
    }

    /// <summary>
    /// The bundles shipped beside the game (the placeholder files of the stand-in engine).
    /// </summary>
    public string GetLoadingPath()
    {
        return Path.Combine(Application.dataPath, "bundles");
    }

    string GetBundleFile(string bundleName)
    {
        return Path.Combine(GetLoadingPath(), bundleName);
    }

    public static bool IsSimulateMode()
    {
        return !Directory.Exists(Instance.GetLoadingPath());
    }

    public static bool IsValidAssetBundle(string bundleName)
    {
        // False for null or empty names and for names with no file under the loading path.
        return !string.IsNullOrEmpty(bundleName) && File.Exists(Instance.GetBundleFile(bundleName));
    }

    public static bool IsAssetBundleLoaded(string bundleName)
    {
        return bundleName != null && Instance.loadedBundles.ContainsKey(bundleName);
    }

    /// <summary>
    /// Bundle name of a prefab path: lower case, without folder and extension.
    /// </summary>
    public static string GetStripedPrefabBundleName(string path)
    {
        if (string.IsNullOrEmpty(path))
        {
            return path;
        }
        // For example "UI/Prefabs/Hero.prefab" becomes "hero"; null and empty paths are returned
        // unchanged.
        return Path.GetFileNameWithoutExtension(path).ToLowerInvariant();
    }

    public void ResetCounters()
    {
        counterLoadBundle = 0;
        counterUnloadBundle = 0;
    }

    public void EnableDebugBundleLog(string bundleName)
    {
        debugBundle = bundleName;
    }

    public void EnableAsyncLoadTest(float delay)
    {
        asyncLoadTestDelay = delay;
    }

    void DebugLog(string bundleName, string msg)
    {
        if (debugBundle != null && (debugBundle.Length == 0 || debugBundle == bundleName))
        {
            WELLANOLog.LogInfo("[bundle] " + bundleName + ": " + msg);
        }
    }

    public void AddDependence(string bundleName, string dependence)
    {
        List<string> deps;
        if (!dependences.TryGetValue(bundleName, out deps))
        {
            deps = new List<string>();
            dependences.Add(bundleName, deps);
        }
        // Duplicate dependences are ignored, so each one is loaded once per parent load.
        if (!deps.Contains(dependence))
        {
            deps.Add(dependence);
        }
    }

    void AddLoaded(string bundleName, AssetBundle bundle, string depby)
    {
        BGLoadedAssetBundle loaded;
        // A new entry starts at zero so that the increment below makes its first reference; only
        // this first load counts in counterLoadBundle and in the recording.
        if (!loadedBundles.TryGetValue(bundleName, out loaded))
        {
            loaded = new BGLoadedAssetBundle(bundle, 0);
            loadedBundles.Add(bundleName, loaded);
            ++counterLoadBundle;
            if (Debug_RecordLoading)
            {
                s_recordedLoads.Add(bundleName);
            }
            DebugLog(bundleName, "loaded");
        }
        // Every call takes one reference, whether the bundle is new or already loaded.
        ++loaded.refCount;
        if (depby != null)
        {
            List<string> depbys;
            if (!bundleDepbys.TryGetValue(bundleName, out depbys))
            {
                depbys = new List<string>();
                bundleDepbys.Add(bundleName, depbys);
            }
            depbys.Add(depby);
        }
    }

    void LoadDependences(string bundleName)
    {
        List<string> deps;
        if (dependences.TryGetValue(bundleName, out deps))
        {
            for (int i = 0; i < deps.Count; ++i)
            {
                // The parent's name is passed as depby, so each dependence gains one reference and
                // one depby entry per parent load; this recurses into the dependence's own
                // dependences.
                LoadAssetBundleWithDepby(deps[i], bundleName);
            }
        }
    }

    /// <summary>
    /// Loads (or takes another reference on) a bundle; withDependences also loads the bundles
    /// added for it by AddDependence. Null when the bundle file cannot be loaded.
    /// </summary>
    public AssetBundle LoadAssetBundle(string bundleName, bool withDependences)
    {
        return LoadBundle(bundleName, null, withDependences);
    }

    public bool LoadAssetBundleWithDepby(string bundleName, string depby)
    {
        return LoadBundle(bundleName, depby, true) != null;
    }

    AssetBundle LoadBundle(string bundleName, string depby, bool withDependences)
    {
        if (string.IsNullOrEmpty(bundleName))
        {
            return null;
        }
        BGLoadedAssetBundle loaded;
        if (!loadedBundles.TryGetValue(bundleName, out loaded))
        {
            AssetBundle bundle = null;
            AsyncLoading loading;
            // TryGetValue sets loading to null when nothing is pending, and the check further down
            // depends on that.
            if (loadings.TryGetValue(bundleName, out loading))
            {
                // A synchronous load of a bundle still loading takes the async result.
                bundle = loading.request.assetBundle;
            }
            else if (IsValidAssetBundle(bundleName))
            {
                bundle = AssetBundle.LoadFromFile(GetBundleFile(bundleName));
            }
            if (bundle == null)
            {
                // The error is kept for GetLoadedAssetBundle; no reference is taken.
                loadErrors[bundleName] = "can not load bundle " + bundleName;
                return null;
            }
            loadErrors.Remove(bundleName);
            AddLoaded(bundleName, bundle, depby);
            if (loading != null)
            {
                loadings.Remove(bundleName);
                // The asynchronous requests keep a reference each.
                AddLoaded(bundleName, bundle, null);
                // With two pending requests, the two AddLoaded calls give a count of 2, and adding
                // 2 - 1 makes 3: one for this call and one per asynchronous request.
                loadedBundles[bundleName].refCount += loading.refCount - 1;
                // Callbacks of the pending requests run now with the bundle; Update no longer sees
                // this load.
                FinishLoading(bundleName, loading);
            }
        }
        else
        {
            // Already loaded, so only another reference and depby entry are added.
            AddLoaded(bundleName, loaded.bundle, depby);
        }
        if (withDependences)
        {
            // Dependences are loaded after the bundle on every call, so each call also adds
            // references to them.
            LoadDependences(bundleName);
        }
        // Read back from the table because bundle is only set on the new-load path.
        return loadedBundles[bundleName].bundle;
    }

    public void LoadAssetBundleAsync(string bundleName, bool withDependences, DownloadingAsyncCallBack<AssetBundle> callback)
    {
        LoadBundleAsync(bundleName, null, withDependences, callback);
    }

    public void LoadAssetBundleAsyncWithDepby(string bundleName, string depby)
    {
        LoadBundleAsync(bundleName, depby, true, null);
    }

    public void LoadAssetBundleAsyncWithDepby(string bundleName, string depby, DownloadingAsyncCallBack<AssetBundle> callback)
    {
        LoadBundleAsync(bundleName, depby, true, callback);
    }

    /// <summary>
    /// The callback gets the bundle (null on failure) once it is loaded, at the latest on the
    /// next Update.
    /// </summary>
    void LoadBundleAsync(string bundleName, string depby, bool withDependences, DownloadingAsyncCallBack<AssetBundle> callback)
    {
        // Dependences are requested first, each with this bundle as depby and with no callback.
        if (withDependences && dependences.ContainsKey(bundleName))
        {
            List<string> deps = dependences[bundleName];
            for (int i = 0; i < deps.Count; ++i)
            {
                LoadBundleAsync(deps[i], bundleName, true, null);
            }
        }
        BGLoadedAssetBundle loaded;
        if (loadedBundles.TryGetValue(bundleName, out loaded))
        {
            // An already loaded bundle takes its reference and runs the callback before this
            // method returns.
            AddLoaded(bundleName, loaded.bundle, depby);
            if (callback != null)
            {
                callback(loaded.bundle);
            }
            return;
        }
        AsyncLoading loading;
        if (!loadings.TryGetValue(bundleName, out loading))
        {
            // A missing file fails at once: the error is recorded, the callback gets null and no
            // reference is kept.
            if (!IsValidAssetBundle(bundleName))
            {
                loadErrors[bundleName] = "can not load bundle " + bundleName;
                if (callback != null)
                {
                    callback(null);
                }
                return;
            }
            loading = new AsyncLoading();
            // Only the first request for a name starts a load; later requests join it.
            loading.request = AssetBundle.LoadFromFileAsync(GetBundleFile(bundleName));
            loadings.Add(bundleName, loading);
        }
        // One reference per request; these become the loaded bundle's references when the load
        // finishes.
        ++loading.refCount;
        if (callback != null)
        {
            loading.callbacks.Add(callback);
        }
        // depby names are recorded when the load is requested, so GetAssetDependenceBy already
        // lists them while the bundle is still loading.
        if (depby != null)
        {
            List<string> depbys;
            if (!bundleDepbys.TryGetValue(bundleName, out depbys))
            {
                depbys = new List<string>();
                bundleDepbys.Add(bundleName, depbys);
            }
            depbys.Add(depby);
        }
    }

    void FinishLoading(string bundleName, AsyncLoading loading)
    {
        BGLoadedAssetBundle loaded;
        // loaded stays null if the load failed, and then every callback gets null.
        loadedBundles.TryGetValue(bundleName, out loaded);
        for (int i = 0; i < loading.callbacks.Count; ++i)
        {
            loading.callbacks[i](loaded == null ? null : loaded.bundle);
        }
    }

    /// <summary>
    /// Moves the finished asynchronous loads to the loaded bundles and calls their callbacks.
    /// </summary>
    public void Update()
    {
        if (loadings.Count == 0)
        {
            return;
        }
        // Finished names are collected first because removing from loadings while enumerating it
        // would throw.
        List<string> done = null;
        foreach (KeyValuePair<string, AsyncLoading> kv in loadings)
        {
            if (kv.Value.request.isDone)
            {
                if (done == null)
                {
                    done = new List<string>();
                }
                done.Add(kv.Key);
            }
        }
        if (done == null)
        {
            return;
        }
        for (int i = 0; i < done.Count; ++i)
        {
            string bundleName = done[i];
            AsyncLoading loading = loadings[bundleName];
            loadings.Remove(bundleName);
            AssetBundle bundle = loading.request.assetBundle;
            // A failed load adds no reference; only the error is kept and its callbacks get null.
            if (bundle == null)
            {
                loadErrors[bundleName] = "can not load bundle " + bundleName;
            }
            else
            {
                // The depby names were recorded when the load was asked for.
                AddLoaded(bundleName, bundle, null);
                // With three requests, AddLoaded gives 1 and adding 3 - 1 brings the count to 3.
                loadedBundles[bundleName].refCount += loading.refCount - 1;
            }
            FinishLoading(bundleName, loading);
        }
    }

    /// <summary>
    /// The loaded bundle, or null while it is still loading or when it failed (error set then).
    /// </summary>
    public BGLoadedAssetBundle GetLoadedAssetBundle(string bundleName, out string error)
    {
        error = null;
        if (bundleName == null)
        {
            return null;
        }
        // A recorded failure is returned before any loaded entry is looked up.
        if (loadErrors.TryGetValue(bundleName, out error))
        {
            return null;
        }
        if (loadings.ContainsKey(bundleName))
        {
            // This finishes every completed asynchronous load, not only this one; if this bundle
            // is still loading, the result is null with no error.
            Update();
        }
        BGLoadedAssetBundle loaded;
        loadedBundles.TryGetValue(bundleName, out loaded);
        return loaded;
    }

    public void UnloadAssetBundle(string bundleName, bool unloadAllLoadedObjects)
    {
        UnloadBundle(bundleName, null, unloadAllLoadedObjects);
    }

    public bool UnloadAssetBundleWithDepby(string bundleName, string depby, bool unloadAllLoadedObjects)
    {
        return UnloadBundle(bundleName, depby, unloadAllLoadedObjects);
    }

    /// <summary>
    /// Drops one reference; the bundle is unloaded when none is left. True when it was unloaded.
    /// </summary>
    bool UnloadBundle(string bundleName, string depby, bool unloadAllLoadedObjects)
    {
        BGLoadedAssetBundle loaded;
        if (bundleName == null || !loadedBundles.TryGetValue(bundleName, out loaded))
        {
            return false;
        }
        List<string> depbys;
        if (depby != null && bundleDepbys.TryGetValue(bundleName, out depbys))
        {
            // List.Remove drops only the first matching entry, which matches the one entry added
            // per reference taken with that depby.
            depbys.Remove(depby);
        }
        // The count is decremented before the test, so a bundle at 1 is removed, while one at 3
        // drops to 2 and stays loaded.
        if (--loaded.refCount > 0)
        {
            return false;
        }
        RemoveBundle(bundleName, loaded, unloadAllLoadedObjects);
        return true;
    }

    void RemoveBundle(string bundleName, BGLoadedAssetBundle loaded, bool unloadAllLoadedObjects)
    {
        // The entry is removed before dependences are released, so a dependence chain leading back
        // to this bundle finds nothing to unload.
        loadedBundles.Remove(bundleName);
        bundleDepbys.Remove(bundleName);
        if (loaded.bundle != null)
        {
            loaded.bundle.Unload(unloadAllLoadedObjects);
        }
        ++counterUnloadBundle;
        DebugLog(bundleName, "unloaded");
        List<string> deps;
        if (dependences.TryGetValue(bundleName, out deps))
        {
            for (int i = 0; i < deps.Count; ++i)
            {
                // Each dependence gives back the reference and depby entry that this bundle's load
                // added.
                UnloadBundle(deps[i], bundleName, unloadAllLoadedObjects);
            }
        }
    }

    public void UnloadUnusedBundle()
    {
        // Names are collected first because RemoveBundle changes loadedBundles.
        List<string> unused = new List<string>();
        foreach (KeyValuePair<string, BGLoadedAssetBundle> kv in loadedBundles)
        {
            if (kv.Value.refCount <= 0)
            {
                unused.Add(kv.Key);
            }
        }
        for (int i = 0; i < unused.Count; ++i)
        {
            RemoveBundle(unused[i], loadedBundles[unused[i]], false);
        }
    }

    public void ReleaseAllBundle()
    {
        // Keys are copied first because entries are removed inside the loop.
        List<string> names = new List<string>(loadedBundles.Keys);
        for (int i = 0; i < names.Count; ++i)
        {
            BGLoadedAssetBundle loaded;
            if (loadedBundles.TryGetValue(names[i], out loaded))
            {
                loadedBundles.Remove(names[i]);
                if (loaded.bundle != null)
                {
                    // Unload(true) also destroys objects loaded from the bundle; dependences are
                    // not walked because every bundle is released anyway.
                    loaded.bundle.Unload(true);
                }
                ++counterUnloadBundle;
            }
        }
        // Loads still in progress are dropped without calling their callbacks; the AddDependence
        // table is kept.
        bundleDepbys.Clear();
        loadings.Clear();
        loadErrors.Clear();
    }

    public static void OnGameRestart()
    {
        Instance.ReleaseAllBundle();
        Instance.ResetCounters();
    }

    public bool CheckBundleRefCountAndDependences(string bundleName, out string info)
    {
        BGLoadedAssetBundle loaded;
        if (bundleName == null || !loadedBundles.TryGetValue(bundleName, out loaded))
        {
            info = bundleName + " not loaded";
            return false;
        }
        // For example "hero ref:2 depby:ui,city"; the result is true only while the count is above
        // zero.
        info = bundleName + " ref:" + loaded.refCount + " depby:" + GetAssetDependenceBy(bundleName);
        return loaded.refCount > 0;
    }

    public string GetAssetDependenceBy(string bundleName)
    {
        List<string> depbys;
        if (bundleName == null || !bundleDepbys.TryGetValue(bundleName, out depbys))
        {
            return string.Empty;
        }
        // Names are joined with commas and repeat once per reference; the result is an empty
        // string when there are none.
        return string.Join(",", depbys.ToArray());
    }

    public UnityEngine.Object LoadAsset(string bundleName, string assetName, string depby)
    {
        if (IsSimulateMode())
        {
            // Simulate mode ignores the bundle and loads assetName from Resources.
            return SimLoadAssetBundleAsset(bundleName, assetName);
        }
        // Each call takes a reference on the bundle and its dependences, and a later unload must
        // give it back.
        AssetBundle bundle = LoadBundle(bundleName, depby, true);
        return bundle == null ? null : bundle.LoadAsset<UnityEngine.Object>(assetName);
    }

    public Sprite LoadSpriteFromBundle(string bundleName, string assetName, string depby)
    {
        if (IsSimulateMode())
        {
            return Resources.Load<Sprite>(assetName);
        }
        AssetBundle bundle = LoadBundle(bundleName, depby, true);
        return bundle == null ? null : bundle.LoadAsset<Sprite>(assetName);
    }

    public UnityEngine.Object SimLoadAssetBundleAsset(string bundleName, string assetName)
    {
        return Resources.Load<UnityEngine.Object>(assetName);
    }

    public UnityEngine.Object SimLoadAssetBundleAssetByPath(string bundleName, string path)
    {
        return Resources.Load<UnityEngine.Object>(path);
    }

    /// <summary>
    /// Loads the scene's bundle, then the scene itself by name (mode is a LoadSceneMode value).
    /// </summary>
    public void LoadScene(string bundleName, string sceneName, int mode, string depby)
    {
        if (!IsSimulateMode())
        {
            // In simulate mode no bundle is loaded and only the scene load below runs.
            LoadBundle(bundleName, depby, true);
        }
        // A mode of 0 replaces the open scenes and 1 adds to them, matching LoadSceneMode Single
        // and Additive.
        UnityEngine.SceneManagement.SceneManager.LoadScene(sceneName, (UnityEngine.SceneManagement.LoadSceneMode)mode);
    }

    public void LogErrEntry()
    {
        foreach (KeyValuePair<string, string> kv in loadErrors)
        {
            WELLANOLog.LogInfo(kv.Key + ": " + kv.Value);
        }
    }

    public void PrintAssetBundleStat()
    {
        WELLANOLog.LogInfo("bundles loaded:" + loadedBundles.Count + " loading:" + loadings.Count + " load:" + counterLoadBundle + " unload:" + counterUnloadBundle);
    }

    public static void StartRecordLoad()
    {
        s_recordedLoads.Clear();
        // Recording is switched on after the list is cleared, so only loads from this point are
        // listed.
        Debug_RecordLoading = true;
    }

    public static void StopRecordLoad()
    {
        Debug_RecordLoading = false;
        WELLANOLog.LogInfo("bundles loaded while recording: " + string.Join(",", s_recordedLoads.ToArray()));
    }

    public static void StatLoadedAssets()
    {
        StringBuilder sb = new StringBuilder();
        foreach (KeyValuePair<string, BGLoadedAssetBundle> kv in Instance.loadedBundles)
        {
            // One line per loaded bundle, showing its reference count.
            sb.Append(kv.Key).Append(" ref:").Append(kv.Value.refCount).Append('\n');
        }
        WELLANOLog.LogInfo(sb.ToString());
    }
}

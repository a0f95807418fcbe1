/*
 * Entries are keyed by the file name of a path, so two paths ending in the same file name share
 * one entry and one prototype, while the asset cache is keyed by full path. To hand out an object,
 * GetEntry or PrepareEntry finds the entry, then GetFromEntry reuses a sleeping instance or
 * instantiates the prototype. Destroy looks the object up in instToEntry and puts it back to sleep
 * under the manager's transform, or destroys objects the pool does not own. The public async calls
 * only register work; Update advances it in a fixed order each frame, runs due delayed destroys
 * and, every checkInterval seconds, Recycle. recycleInfo counts loads and instantiations between
 * recycle passes.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Object pool of the game: loads assets by path (cached), keeps the instances of each asset in an
/// entry keyed by file name, hands unused ones out again, destroys with a delay, runs the
/// asynchronous create/load requests and loaders over frames, and recycles instances left unused.
/// Created on first use on its own GameObject, whose Update drives it.
/// </summary>
public class BGObjectPoolManager : MonoBehaviour
{
    /// <summary>
    /// Callback of PreOrderGameObject, called with each pre-created instance; it is wrapped into a
    /// PreOrderDel that drops the pool record.
    /// </summary>
    public delegate void PreOrderDoneDel(UnityEngine.Object inst);

    static BGObjectPoolManager s_instance;
    /// <summary>
    /// Unity's overloaded null test also treats a destroyed manager as missing, so a new GameObject
    /// is made then; DontDestroyOnLoad keeps it through scene loads.
    /// </summary>
    public static BGObjectPoolManager Instance {
        get {
            if (s_instance == null) {
                GameObject go = new GameObject("BGObjectPoolManager");
                UnityEngine.Object.DontDestroyOnLoad(go);
                s_instance = go.AddComponent<BGObjectPoolManager>();
            }
            return s_instance;
        }
    }

    public static BGObjectPoolManager GetInstance() {
        return Instance;
    }

    /// <summary>
    /// Raised with the path when an asynchronous request has to create its object synchronously.
    /// </summary>
    public Action<string> onAsyncCreateInst;

    /// <summary>
    /// An async pre-order that waits in preOrders until op reports done, when Update creates num
    /// sleeping instances and passes each to del.
    /// </summary>
    class PreOrderItem {
        public BaseABAsyncLoadAssetOperation op;
        public string path;
        public int num;
        public PreOrderDel del;
    }

    /// <summary>
    /// time is an absolute Time.time deadline; useTime is the instance's hand-out count when the
    /// delay was set, or -1 for an object outside the pool.
    /// </summary>
    class DelayDestroyItem {
        public UnityEngine.Object obj;
        public float time;
        public int useTime;
    }

    /// <summary>
    /// Keyed by the file name from GetName, not by full path.
    /// </summary>
    Dictionary<string, BGPoolEntry> entries = new Dictionary<string, BGPoolEntry>();
    /// <summary>
    /// Instance id of every pooled instance to its entry; Destroy uses it to tell pooled objects
    /// from others.
    /// </summary>
    Dictionary<int, BGPoolEntry> instToEntry = new Dictionary<int, BGPoolEntry>();
    /// <summary>
    /// Asset cache by full path; entries hold the same objects as prototypes, and ReleaseEntry
    /// removes an entry's path from here when it drops the entry.
    /// </summary>
    Dictionary<string, UnityEngine.Object> loadedAssets = new Dictionary<string, UnityEngine.Object>();
    List<DelayDestroyItem> delayDestroys = new List<DelayDestroyItem>();
    List<BaseABAsyncLoadAssetOperation> loadOperations = new List<BaseABAsyncLoadAssetOperation>();
    List<BaseAsyncPoolLoadAssetRequest> createRequests = new List<BaseAsyncPoolLoadAssetRequest>();
    List<PreOrderItem> preOrders = new List<PreOrderItem>();
    List<ObjectAsyncLoader> loaders = new List<ObjectAsyncLoader>();
    /// <summary>
    /// At most one record per path; the first message is kept.
    /// </summary>
    List<BGErrEntry> errEntry = new List<BGErrEntry>();
    BGPoolRecycleInfo recycleInfo = new BGPoolRecycleInfo();
    /// <summary>
    /// Pre-incremented, so the first entry gets id 1.
    /// </summary>
    int entryIDSeed = 0;
    bool disablePreload = false;

    /// <summary>
    /// Recycle does nothing until the pool holds more than this many instances, used and unused
    /// counted together; with 0, a single instance is enough.
    /// </summary>
    int releaseThreshold = 0;
    /// <summary>
    /// Seconds between periodic recycle passes; a value of zero or below turns the pass off.
    /// </summary>
    float checkInterval = 30f;
    /// <summary>
    /// How long an unused instance must have slept before a periodic pass may destroy it.
    /// </summary>
    float wasteSleepTime = 60f;
    bool autoGC = false;
    /// <summary>
    /// Starts at 0, so the first pass runs once Time.time reaches checkInterval.
    /// </summary>
    float lastCheckTime = 0f;

    static string GetName(string path) {
        return GSEG.WELLANOFileSystem.GetFileName(path);
    }

    /// <summary>
    /// resType and the KT_None keep type are set only when the entry is created; later calls never
    /// change them here. With create false, a missing entry gives null.
    /// </summary>
    BGPoolEntry GetEntry(string path, bool create, BGPoolEntry.ResType resType = BGPoolEntry.ResType.RT_Unknown) {
        string name = GetName(path);
        BGPoolEntry entry;
        if (!entries.TryGetValue(name, out entry) && create) {
            entry = new BGPoolEntry();
            entry.entryID = ++entryIDSeed;
            entry.name = name;
            entry.path = path;
            entry.resType = resType;
            entry.keepType = BGPoolEntry.KeepType.KT_None;
            entries.Add(name, entry);
        }
        return entry;
    }

    /// <summary>
    /// Linear scan of errEntry by path; a path already recorded is ignored.
    /// </summary>
    void LogErr(string path, string err) {
        for (int i = 0; i < errEntry.Count; ++i) {
            if (errEntry[i].name == path) {
                return;
            }
        }
        BGErrEntry e = new BGErrEntry();
        e.name = path;
        e.ErrLog = err;
        errEntry.Add(e);
    }

    #region assets
    public T LoadAsset<T>(string path) where T : UnityEngine.Object {
        return LoadAsset<T>(path, false);
    }

    /// <summary>
    /// A cache miss, or a cached asset Unity has since destroyed, reloads through Resources.Load. A
    /// failed load is logged once per path but not cached, so each later call tries again. The
    /// cache keeps the asset whatever T was asked for, and the final cast yields null when the
    /// cached asset is not a T.
    /// </summary>
    public T LoadAsset<T>(string path, bool loadBundle) where T : UnityEngine.Object {
        if (string.IsNullOrEmpty(path)) {
            return null;
        }
        UnityEngine.Object asset;
        if (!loadedAssets.TryGetValue(path, out asset) || asset == null) {
            asset = Resources.Load<T>(path);
            if (asset == null) {
                LogErr(path, "asset not found: " + path);
                return null;
            }
            loadedAssets[path] = asset;
            ++recycleInfo.loadSinceLastRecycle;
        }
        return asset as T;
    }

    /// <summary>
    /// Only drops the cached reference; the counter moves only when a cached path was really
    /// removed.
    /// </summary>
    public void UnloadAsset(string path, bool unloadBundle) {
        if (path != null && loadedAssets.Remove(path)) {
            ++recycleInfo.unloadSinceLastRecycle;
        }
    }

    public bool IsPrefabAssetExist(string path) {
        return LoadAsset<GameObject>(path) != null;
    }

    /// <summary>
    /// The asset is loaded synchronously here, and the returned request reports it only once the
    /// operation finishes. A keepType of KT_None leaves the entry's existing keep type as it was.
    /// </summary>
    public AsyncPoolLoadAssetRequest AsyncLoadAsset<T>(string path, BGPoolEntry.KeepType keepType) where T : UnityEngine.Object {
        BGPoolEntry entry = GetEntry(path, true);
        if (keepType != BGPoolEntry.KeepType.KT_None) {
            entry.keepType = keepType;
        }
        return new AsyncPoolLoadAssetRequest(NewLoadOperation(LoadAsset<T>(path)), path, this);
    }

    /// <summary>
    /// An asset load that finishes over frames (after the bundle manager's async test delay).
    /// </summary>
    BaseABAsyncLoadAssetOperation NewLoadOperation(UnityEngine.Object asset) {
        // Counted even when asset is null; the operation stays in loadOperations until its Update
        // returns false.
        ++recycleInfo.asyncLoadSinceLastRecycle;
        SimulateABAsyncLoadAssetOperation op = new SimulateABAsyncLoadAssetOperation(asset, BGAssetBundleManager.Instance.asyncLoadTestDelay);
        loadOperations.Add(op);
        return op;
    }

    /// <summary>
    /// Records the prototype and keep type without instantiating anything; a missing asset creates
    /// no entry.
    /// </summary>
    public void PreloadResources(string path, BGPoolEntry.KeepType keepType, BGPoolEntry.ResType resType) {
        if (disablePreload) {
            return;
        }
        UnityEngine.Object asset = LoadAsset<UnityEngine.Object>(path);
        if (asset == null) {
            return;
        }
        BGPoolEntry entry = GetEntry(path, true, resType);
        entry.prototype = asset;
        entry.type = asset.GetType();
        if (keepType != BGPoolEntry.KeepType.KT_None) {
            entry.keepType = keepType;
        }
    }

    /// <summary>
    /// While set, PreloadResources returns at once.
    /// </summary>
    public void DisablePreload(bool disable) {
        disablePreload = disable;
    }

    public string GetAssetBundleNameWithSceneName(string assetName) {
        return BGAssetBundleManager.GetStripedPrefabBundleName(assetName);
    }
    #endregion

    #region instances
    /// <summary>
    /// Hands out an unused pooled instance of the entry, or creates one from its prototype.
    /// </summary>
    UnityEngine.Object GetFromEntry(BGPoolEntry entry) {
        // Scanned from the end, so the most recently added unused instance is reused first.
        // Records whose object Unity has destroyed are dropped from the entry and from instToEntry
        // on the way. Only when no unused instance is left, and a prototype exists, is a new one
        // instantiated.
        for (int i = entry.instances.Count - 1; i >= 0; --i) {
            BGPoolEntryIns ins = entry.instances[i];
            if (ins.instance == null) {
                instToEntry.Remove(ins.instanceID);
                entry.instances.RemoveAt(i);
                continue;
            }
            if (!ins.used) {
                UseIns(entry, ins);
                return ins.instance;
            }
        }
        if (entry.prototype == null) {
            return null;
        }
        BGPoolEntryIns newIns = NewIns(entry);
        UseIns(entry, newIns);
        return newIns.instance;
    }

    /// <summary>
    /// The clone is renamed to the entry name, replacing Unity's Clone suffix. It starts unused,
    /// with its sleep clock at now. number counts every instance ever created for the entry,
    /// whereas instances loses released ones.
    /// </summary>
    BGPoolEntryIns NewIns(BGPoolEntry entry) {
        UnityEngine.Object inst = UnityEngine.Object.Instantiate(entry.prototype);
        inst.name = entry.name;
        ++recycleInfo.instanceSinceLastRecycle;
        BGPoolEntryIns ins = new BGPoolEntryIns();
        ins.instanceID = inst.GetInstanceID();
        ins.name = entry.name;
        ins.instance = inst;
        ins.used = false;
        ins.sleepStartTime = Time.time;
        entry.instances.Add(ins);
        ++entry.number;
        instToEntry[ins.instanceID] = entry;
        return ins;
    }

    /// <summary>
    /// useTime grows on each hand-out; a delayed Destroy compares it later to see whether the
    /// instance was handed out again in between.
    /// </summary>
    void UseIns(BGPoolEntry entry, BGPoolEntryIns ins) {
        ins.used = true;
        ++ins.useTime;
        ++entry.active;
        GameObject go = ins.instance as GameObject;
        if (go != null) {
            // Lua and the unit parts address what the pool hands out by instance id.
            BGObjectInstanceIDManager.GetInstance().AddObject(go);
            // Sleep parents idle instances under the manager, so a handed-out one is moved to the
            // scene root unless the entry's clearParent is off.
            if (entry.clearParent) {
                go.transform.parent = null;
            }
            if (entry.needActive && !go.activeSelf) {
                go.SetActive(true);
            }
        }
    }

    /// <summary>
    /// The entry is looked up without creating it. Only a missing entry, or one whose prototype
    /// ReleaseEntry cleared, loads the asset again; a failed load creates no entry.
    /// </summary>
    BGPoolEntry PrepareEntry(string path, BGPoolEntry.ResType resType) {
        BGPoolEntry entry = GetEntry(path, false);
        if (entry == null || entry.prototype == null) {
            UnityEngine.Object asset = LoadAsset<UnityEngine.Object>(path);
            if (asset == null) {
                return null;
            }
            entry = GetEntry(path, true, resType);
            entry.prototype = asset;
            entry.type = asset.GetType();
        }
        return entry;
    }

    public UnityEngine.Object InstantiateObject(string path) {
        return InstantiateObject(path, true);
    }

    public UnityEngine.Object InstantiateObject(string path, bool pooled) {
        // Unpooled: a plain clone that is neither tracked in instToEntry nor registered with
        // BGObjectInstanceIDManager, so Destroy later treats it as an outside object and destroys
        // it.
        if (!pooled) {
            UnityEngine.Object asset = LoadAsset<UnityEngine.Object>(path);
            if (asset == null) {
                return null;
            }
            ++recycleInfo.instanceSinceLastRecycle;
            return UnityEngine.Object.Instantiate(asset);
        }
        BGPoolEntry entry = PrepareEntry(path, BGPoolEntry.ResType.RT_Unknown);
        return entry == null ? null : GetFromEntry(entry);
    }

    public GameObject InstantiateGameObject(string path) {
        return InstantiateGameObject(path, BGPoolEntry.ResType.RT_Unknown);
    }

    public GameObject InstantiateGameObject(string path, BGPoolEntry.ResType resType) {
        // An empty path returns null before any entry or error record is made.
        if (string.IsNullOrEmpty(path)) {
            return null;
        }
        BGPoolEntry entry = PrepareEntry(path, resType);
        return entry == null ? null : GetFromEntry(entry) as GameObject;
    }

    /// <summary>
    /// Bypasses the pool but still registers the object with BGObjectInstanceIDManager, as a pooled
    /// hand-out is.
    /// </summary>
    public GameObject InstantiateObjectWithoutPooled(string path) {
        GameObject asset = LoadAsset<GameObject>(path);
        if (asset == null) {
            return null;
        }
        ++recycleInfo.instanceSinceLastRecycle;
        GameObject go = UnityEngine.Object.Instantiate(asset);
        BGObjectInstanceIDManager.GetInstance().AddObject(go);
        return go;
    }

    public GameObject InstantiateObejctFromBundle(string assetName, string bundleName) {
        return InstantiateObejctFromBundle(assetName, bundleName, true, BGPoolEntry.ResType.RT_Unknown);
    }

    public GameObject InstantiateObejctFromBundle(string assetName, string bundleName, bool pooled, BGPoolEntry.ResType resType) {
        if (!pooled) {
            return InstantiateObejctFromBundleWithoutPooled(assetName, bundleName);
        }
        BGPoolEntry entry = PrepareEntry(assetName, resType);
        if (entry == null) {
            return null;
        }
        // Stored on the entry so RemoveInBundleEntry can later release every entry of that bundle.
        entry.bundle = bundleName;
        return GetFromEntry(entry) as GameObject;
    }

    public GameObject InstantiateObejctFromBundleWithoutPooled(string assetName, string bundleName) {
        return InstantiateObjectWithoutPooled(assetName);
    }

    /// <summary>
    /// A pooled UI object's entry gets type RT_UI only if this call creates it.
    /// </summary>
    public GameObject CreateUIObject(string assetName, bool pooled) {
        if (pooled) {
            return InstantiateGameObject(assetName, BGPoolEntry.ResType.RT_UI);
        }
        return InstantiateObjectWithoutPooled(assetName);
    }

    /// <summary>
    /// Installs prototype on the entry for path, replacing the prototype of any entry with the same
    /// file name, then hands out an instance as GetFromEntry does; onPreOrder gets the instance
    /// together with its pool record.
    /// </summary>
    public UnityEngine.Object InstantiateByPrototype(string name, string path, GameObject prototype, BGPoolEntry.KeepType keepType, BGPoolEntry.ResType resType, PreOrderDel onPreOrder) {
        if (prototype == null) {
            return null;
        }
        BGPoolEntry entry = GetEntry(path, true, resType);
        entry.prototype = prototype;
        entry.type = prototype.GetType();
        if (keepType != BGPoolEntry.KeepType.KT_None) {
            entry.keepType = keepType;
        }
        UnityEngine.Object inst = GetFromEntry(entry);
        if (onPreOrder != null) {
            onPreOrder(inst, FindIns(entry, inst));
        }
        return inst;
    }

    /// <summary>
    /// Fills the pool with num unused instances; onPreOrder gets each new one.
    /// </summary>
    public void InstantiateMultiByPrototype(string name, string path, GameObject prototype, BGPoolEntry.KeepType keepType, BGPoolEntry.ResType resType, int num, PreOrderDel onPreOrder) {
        if (prototype == null) {
            return;
        }
        BGPoolEntry entry = GetEntry(path, true, resType);
        entry.prototype = prototype;
        entry.type = prototype.GetType();
        // The callback is also kept on the entry as preOrderDel.
        entry.preOrderDel = onPreOrder;
        if (keepType != BGPoolEntry.KeepType.KT_None) {
            entry.keepType = keepType;
        }
        // Each new instance is put to sleep at once, so the entry ends with num more unused
        // instances and its active count unchanged.
        for (int i = 0; i < num; ++i) {
            BGPoolEntryIns ins = NewIns(entry);
            Sleep(ins);
            if (onPreOrder != null) {
                onPreOrder(ins.instance, ins);
            }
        }
    }

    /// <summary>
    /// Linear search by instance id; null when the object is not among the entry's instances.
    /// </summary>
    BGPoolEntryIns FindIns(BGPoolEntry entry, UnityEngine.Object inst) {
        if (inst == null) {
            return null;
        }
        int id = inst.GetInstanceID();
        for (int i = 0; i < entry.instances.Count; ++i) {
            if (entry.instances[i].instanceID == id) {
                return entry.instances[i];
            }
        }
        return null;
    }

    /// <summary>
    /// A non-GameObject instance is only flagged unused; a GameObject is also deactivated and
    /// parented under the manager.
    /// </summary>
    void Sleep(BGPoolEntryIns ins) {
        ins.used = false;
        ins.sleepStartTime = Time.time;
        GameObject go = ins.instance as GameObject;
        if (go != null) {
            go.SetActive(false);
            go.transform.parent = transform;
        }
    }

    /// <summary>
    /// Pre-creates num pooled instances of path; async loads the prefab over frames first.
    /// </summary>
    public void PreOrderGameObject(string path, int num, PreOrderDoneDel onDone, bool async) {
        // An empty path or a count of zero or below does nothing.
        if (string.IsNullOrEmpty(path) || num <= 0) {
            return;
        }
        PreOrderDel del = null;
        if (onDone != null) {
            // Adapter that passes only the instance on to onDone.
            del = (obj, ins) => onDone(obj);
        }
        // The async path still loads the prefab synchronously; its operation only delays the
        // pre-creation, which Update performs once op reports done. If the prefab is missing, the
        // prototype is null and InstantiateMultiByPrototype creates nothing.
        if (async) {
            PreOrderItem item = new PreOrderItem();
            item.op = NewLoadOperation(LoadAsset<GameObject>(path));
            item.path = path;
            item.num = num;
            item.del = del;
            preOrders.Add(item);
        } else {
            GameObject prototype = LoadAsset<GameObject>(path);
            InstantiateMultiByPrototype(GetName(path), path, prototype, BGPoolEntry.KeepType.KT_None, BGPoolEntry.ResType.RT_Unknown, num, del);
        }
    }

    public AsyncPoolCreateObjectRequest AsyncCreateObject(string path, BGPoolEntry.KeepType keepType, BGPoolEntry.ResType resType) {
        // Without a ready prototype, the prefab is loaded now and the request waits in
        // createRequests for its operation, polled by Update.
        BGPoolEntry entry = GetEntry(path, false);
        if (entry != null && entry.prototype != null) {
            // A prototype in hand gives an instance now, so the request is done at once.
            GameObject inst = GetFromEntry(entry) as GameObject;
            if (inst != null) {
                return new AsyncPoolCreateObjectRequest(inst, path, keepType, resType, this);
            }
        }
        AsyncPoolCreateObjectRequest req = new AsyncPoolCreateObjectRequest(NewLoadOperation(LoadAsset<GameObject>(path)), path, keepType, resType, this);
        createRequests.Add(req);
        return req;
    }

    /// <summary>
    /// A stand-in object that takes the requested object as its child once it is loaded.
    /// </summary>
    public GameObject CreateLoader(string name, AsyncPoolCreateObjectRequest req, float lifeTime) {
        GameObject go = new GameObject(name);
        ObjectAsyncLoader loader = go.AddComponent<ObjectAsyncLoader>();
        loader.Init(req, lifeTime);
        // Kept in loaders so Update calls the loader's OnUpdate each frame until that returns
        // false or the loader is destroyed; it is also registered with BGObjectInstanceIDManager
        // like a pooled hand-out.
        loaders.Add(loader);
        BGObjectInstanceIDManager.GetInstance().AddObject(go);
        return go;
    }

    public void Destroy(UnityEngine.Object obj) {
        Destroy(obj, -1f);
    }

    /// <summary>
    /// Returns a pooled instance to its pool (other objects are destroyed), after delay seconds
    /// when delay is above zero.
    /// </summary>
    public void Destroy(UnityEngine.Object obj, float delay) {
        if (obj == null) {
            return;
        }
        BGPoolEntry entry;
        instToEntry.TryGetValue(obj.GetInstanceID(), out entry);
        // The item keeps useTime, so handing the same instance out again before the deadline
        // cancels this destroy in Update. A delay of zero or below acts at once.
        if (delay > 0f) {
            DelayDestroyItem item = new DelayDestroyItem();
            item.obj = obj;
            item.time = Time.time + delay;
            BGPoolEntryIns delayIns = entry == null ? null : FindIns(entry, obj);
            item.useTime = delayIns == null ? -1 : delayIns.useTime;
            delayDestroys.Add(item);
            return;
        }
        if (entry == null) {
            // Pooled objects under it (a loader's effect) go back to their pools, not with it.
            GameObject go = obj as GameObject;
            if (go != null) {
                // Children are walked from the last index because returning a pooled child
                // reparents it under the manager and shrinks childCount; unpooled children are
                // destroyed by the same recursion.
                for (int i = go.transform.childCount - 1; i >= 0; --i) {
                    Destroy(go.transform.GetChild(i).gameObject);
                }
            }
            BGObjectInstanceIDManager.GetInstance().RemoveObject(obj);
            UnityEngine.Object.Destroy(obj);
            return;
        }
        // Only a handed-out instance is put back, so destroying the same instance twice lowers
        // active only once.
        BGPoolEntryIns ins = FindIns(entry, obj);
        if (ins != null && ins.used) {
            --entry.active;
            Sleep(ins);
        }
    }

    public bool IsPooledObject(string name) {
        return GetEntry(name, false) != null;
    }

    /// <summary>
    /// True when the entry exists and at least limit of its instances are handed out; an unknown
    /// path gives false.
    /// </summary>
    public bool IsPooledInstReachLimit(string path, int limit) {
        BGPoolEntry entry = GetEntry(path, false);
        return entry != null && entry.active >= limit;
    }

    /// <summary>
    /// Counts used and unused instances together; 0 for an unknown name.
    /// </summary>
    public int GetItemCount(string name) {
        BGPoolEntry entry = GetEntry(name, false);
        return entry == null ? 0 : entry.instances.Count;
    }

    /// <summary>
    /// Creates the entry if needed; ReleaseEntry then spares this many unused instances unless
    /// forced.
    /// </summary>
    public void KeepInstsInPool(string path, int count) {
        BGPoolEntry entry = GetEntry(path, true);
        entry.keepCount = count;
    }
    #endregion

    #region recycle
    /// <summary>
    /// Sums instances over every entry whose resType, cast to int, equals resType.
    /// </summary>
    public int GetCountByType(int resType) {
        int count = 0;
        foreach (BGPoolEntry entry in entries.Values) {
            if ((int)entry.resType == resType) {
                count += entry.instances.Count;
            }
        }
        return count;
    }

    public int GetPoolCountByType(int resType) {
        int count = 0;
        foreach (BGPoolEntry entry in entries.Values) {
            if ((int)entry.resType == resType) {
                ++count;
            }
        }
        return count;
    }

    public BGPoolRecycleInfo GetRecycleInfo() {
        return recycleInfo;
    }

    /// <summary>
    /// Replaces the object, so references taken earlier from GetRecycleInfo keep the old numbers.
    /// </summary>
    public void ResetRecycleInfo() {
        recycleInfo = new BGPoolRecycleInfo();
    }

    public bool CheckRecycleDone() {
        return recycleInfo.hasRecycleDone;
    }

    /// <summary>
    /// Every checkInterval seconds instances unused for wasteSleepTime are released, once the pool
    /// holds more than releaseThreshold instances.
    /// </summary>
    public void UpdateRecycleSetting(int _releaseThreshold, float _checkInterval, float _wasteSleepTime, bool _autoGC) {
        releaseThreshold = _releaseThreshold;
        checkInterval = _checkInterval;
        wasteSleepTime = _wasteSleepTime;
        autoGC = _autoGC;
    }

    /// <summary>
    /// Destroys the unused instances of entry beyond its keep count (those asleep at least
    /// sleepTime) and drops the entry when nothing is left and it is not kept in memory.
    /// </summary>
    int ReleaseEntry(BGPoolEntry entry, float sleepTime, bool force) {
        int released = 0;
        int kept = 0;
        // Example with keepCount 2, sleepTime 60, not forced: scanning from the end, a used
        // instance is skipped, and the first two unused ones met are kept whatever their sleep
        // time. Of the rest, only those asleep 60 seconds or more are destroyed. Forcing drops the
        // keep count but still leaves used instances alone.
        for (int i = entry.instances.Count - 1; i >= 0; --i) {
            BGPoolEntryIns ins = entry.instances[i];
            if (ins.instance != null && (ins.used || (!force && kept < entry.keepCount))) {
                if (!ins.used) {
                    ++kept;
                }
                continue;
            }
            // Records whose object is already destroyed skip the sleep check and are always
            // removed.
            if (ins.instance != null && Time.time - ins.sleepStartTime < sleepTime) {
                continue;
            }
            instToEntry.Remove(ins.instanceID);
            entry.instances.RemoveAt(i);
            if (ins.instance != null) {
                BGObjectInstanceIDManager.GetInstance().RemoveObject(ins.instance);
                UnityEngine.Object.Destroy(ins.instance);
            }
            ++released;
        }
        entry.recycleCount += released;
        // Dropping the entry also clears its cached asset by path, so the next request loads it
        // again, and sets release on the dropped entry object.
        if (entry.instances.Count == 0 && (force || !entry.keepInMem)) {
            entries.Remove(entry.name);
            if (entry.path != null) {
                loadedAssets.Remove(entry.path);
            }
            entry.prototype = null;
            entry.release = true;
        }
        return released;
    }

    void Recycle() {
        // Every instance, used or not, counts against releaseThreshold: with a threshold of 100,
        // 100 instances skip the pass and 101 run it.
        int total = 0;
        foreach (BGPoolEntry entry in entries.Values) {
            total += entry.instances.Count;
        }
        if (total <= releaseThreshold) {
            return;
        }
        int items = 0;
        int pools = entries.Count;
        // Copied because ReleaseEntry can remove entries from the dictionary, and changing a
        // dictionary while enumerating it throws.
        List<BGPoolEntry> list = new List<BGPoolEntry>(entries.Values);
        for (int i = 0; i < list.Count; ++i) {
            // KT_ToEnd entries are never released by the periodic pass.
            if (list[i].keepType != BGPoolEntry.KeepType.KT_ToEnd) {
                items += ReleaseEntry(list[i], wasteSleepTime, false);
            }
        }
        recycleInfo.hasRecycleDone = true;
        recycleInfo.recycleItemCount += items;
        // Pools removed in this pass show as the drop in entries.Count.
        recycleInfo.recyclePoolCount += pools - entries.Count;
        recycleInfo.loadSinceLastRecycle = 0;
        recycleInfo.instanceSinceLastRecycle = 0;
        recycleInfo.asyncLoadSinceLastRecycle = 0;
        recycleInfo.unloadSinceLastRecycle = 0;
        // A full collection runs only when autoGC is on and this pass destroyed something.
        if (autoGC && items > 0) {
            ++recycleInfo.totalAutoGCCount;
            GC.Collect();
        }
    }

    /// <summary>
    /// With sleep time 0, every unused instance past the keep count goes; force also ignores the
    /// keep count and drops the entry even when it is kept in memory.
    /// </summary>
    public void ReleaseRes(string name, bool force) {
        BGPoolEntry entry = GetEntry(name, false);
        if (entry != null) {
            ReleaseEntry(entry, 0f, force);
        }
    }

    public void ReleaseUnusedObjectInsts(string path) {
        if (string.IsNullOrEmpty(path)) {
            return;
        }
        BGPoolEntry entry = GetEntry(path, false);
        if (entry != null) {
            ReleaseEntry(entry, 0f, false);
        }
    }

    /// <summary>
    /// immediately picks a sleep time of 0 over wasteSleepTime; keep counts still apply.
    /// </summary>
    public void ReleaseUnusedSpecifyTypeObjects(BGPoolEntry.ResType resType, bool immediately) {
        List<BGPoolEntry> list = new List<BGPoolEntry>(entries.Values);
        for (int i = 0; i < list.Count; ++i) {
            if (list[i].resType == resType) {
                ReleaseEntry(list[i], immediately ? 0f : wasteSleepTime, false);
            }
        }
    }

    /// <summary>
    /// Forced release of every entry recorded under the bundle; instances still handed out survive,
    /// and so does their entry.
    /// </summary>
    public void RemoveInBundleEntry(string bundle) {
        List<BGPoolEntry> list = new List<BGPoolEntry>(entries.Values);
        for (int i = 0; i < list.Count; ++i) {
            if (list[i].bundle == bundle) {
                ReleaseEntry(list[i], 0f, true);
            }
        }
    }
    #endregion

    #region debug
    public void SetParticleLod() {
        // Particle level of detail is a renderer setting the stand-in engine does not have.
    }

    public void PrintDebugInfo() {
        foreach (BGPoolEntry entry in entries.Values) {
            WELLANOLog.LogInfo(entry.name + " type:" + entry.resType + " count:" + entry.instances.Count + " active:" + entry.active + " keep:" + entry.keepType);
        }
    }

    public void PrintState() {
        WELLANOLog.LogInfo("pool entries:" + entries.Count + " instances:" + instToEntry.Count + " assets:" + loadedAssets.Count + " delayed:" + delayDestroys.Count + " requests:" + createRequests.Count);
    }

    /// <summary>
    /// One line per ResType below RT_Max, with its pool and instance counts.
    /// </summary>
    public void LogMemUse() {
        for (int t = 0; t < (int)BGPoolEntry.ResType.RT_Max; ++t) {
            WELLANOLog.LogInfo((BGPoolEntry.ResType)t + " pools:" + GetPoolCountByType(t) + " instances:" + GetCountByType(t));
        }
    }

    public void LogErrEntry() {
        for (int i = 0; i < errEntry.Count; ++i) {
            WELLANOLog.LogInfo(errEntry[i].name + ": " + errEntry[i].ErrLog);
        }
    }
    #endregion

    /// <summary>
    /// Order within a frame: load operations advance first, so requests and pre-orders whose
    /// operation finished complete in the same frame; an item whose Update returns false is
    /// dropped.
    /// </summary>
    void Update() {
        for (int i = loadOperations.Count - 1; i >= 0; --i) {
            if (!loadOperations[i].Update()) {
                loadOperations.RemoveAt(i);
            }
        }
        for (int i = createRequests.Count - 1; i >= 0; --i) {
            if (!createRequests[i].Update()) {
                createRequests.RemoveAt(i);
            }
        }
        for (int i = preOrders.Count - 1; i >= 0; --i) {
            PreOrderItem item = preOrders[i];
            if (item.op.IsDone()) {
                // Removed first; the pre-created instances are then made asleep with the item's
                // count and callback.
                preOrders.RemoveAt(i);
                InstantiateMultiByPrototype(GetName(item.path), item.path, item.op.GetAsset() as GameObject, BGPoolEntry.KeepType.KT_None, BGPoolEntry.ResType.RT_Unknown, item.num, item.del);
            }
        }
        for (int i = loaders.Count - 1; i >= 0; --i) {
            // A loader whose component was destroyed compares equal to null and is dropped.
            if (loaders[i] == null || !loaders[i].OnUpdate()) {
                loaders.RemoveAt(i);
            }
        }
        float now = Time.time;
        // Only due items are handled; an object destroyed in the meantime is simply forgotten.
        for (int i = delayDestroys.Count - 1; i >= 0; --i) {
            DelayDestroyItem item = delayDestroys[i];
            if (now < item.time) {
                continue;
            }
            delayDestroys.RemoveAt(i);
            BGPoolEntry entry;
            if (item.obj == null) {
                continue;
            }
            if (instToEntry.TryGetValue(item.obj.GetInstanceID(), out entry)) {
                // An instance handed out again since the delay was set is not taken back.
                BGPoolEntryIns ins = FindIns(entry, item.obj);
                if (ins == null || ins.useTime != item.useTime) {
                    continue;
                }
            }
            // Reached for a pooled instance still on the same hand-out, which goes back to sleep,
            // or for an object outside the pool, which Destroy destroys.
            Destroy(item.obj, -1f);
        }
        BGAssetBundleManager.Instance.Update();
        // Runs Recycle at most once per checkInterval seconds.
        if (checkInterval > 0f && now - lastCheckTime >= checkInterval) {
            lastCheckTime = now;
            Recycle();
        }
    }
}

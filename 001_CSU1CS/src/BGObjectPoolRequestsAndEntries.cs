/*
 * Defines the request objects the pool manager's async calls return, the pool's bookkeeping
 * records and its recycle counters. A request wraps a load operation, and the manager calls its
 * Update each frame while it returns true. When the operation is done, the create request turns
 * the loaded prefab into pooled instances through the manager. BGPoolEntry holds one prototype
 * with its instance records, and its keep type decides whether the entry outlives its last
 * instance.
 */
using System;
using System.Collections.Generic;
using LuaInterface;
using UnityEngine;


/// <summary>
/// Called for each pre-created or handed-out instance, with its pool record, which is null when
/// FindIns does not find it.
/// </summary>
public delegate void PreOrderDel(UnityEngine.Object newObj, BGPoolEntryIns ins);
public delegate void BundleReqLifeChange(AssetBundleLoadAssetOperation req, bool _life);
/// <summary>
/// Update returns true while the request still waits; false makes the manager drop it from its
/// list.
/// </summary>
public abstract class BaseAsyncPoolLoadAssetRequest {
    protected BaseABAsyncLoadAssetOperation loadOpertation;
    protected BGObjectPoolManager poolManager;
    public string path;
    protected UnityEngine.Object asset;
    public abstract bool IsDone();
    public abstract bool Update();
    public abstract void Abort();
}
/// <summary>
/// Built either waiting on a load operation or already holding an instance, in which case isDone is
/// true from the start.
/// </summary>
public class AsyncPoolCreateObjectRequest : BaseAsyncPoolLoadAssetRequest {
    UnityEngine.Object inst;
    float lifeTime;
    BGPoolEntry.KeepType keepType;
    BGPoolEntry.ResType resType;
    int num;
    public PreOrderDel onPreOrder;
    bool isDone = false;
    public AsyncPoolCreateObjectRequest(BaseABAsyncLoadAssetOperation _loadOpertation, string _path, BGPoolEntry.KeepType _keepType, BGPoolEntry.ResType _resType, BGObjectPoolManager _poolManager, int _num = 1) {
        loadOpertation = _loadOpertation;
        path = _path;
        keepType = _keepType;
        resType = _resType;
        poolManager = _poolManager;
        num = _num;
        isDone = false;
        lifeTime = -1.0f;
    }
    public AsyncPoolCreateObjectRequest(GameObject _inst, string _path, BGPoolEntry.KeepType _keepType, BGPoolEntry.ResType _resType, BGObjectPoolManager _poolManager, int _num = 1) {
        inst = _inst;
        path = _path;
        keepType = _keepType;
        resType = _resType;
        poolManager = _poolManager;
        num = _num;
        isDone = true;
        lifeTime = -1.0f;
    }
    /// <summary>
    /// Once the operation is done: with num above 1, the pool is filled with sleeping instances and
    /// inst stays null, so GetObject later draws one from the pool; otherwise one instance is
    /// handed out. A null asset still marks the request done, with no instance.
    /// </summary>
    public override bool Update() {
        if (loadOpertation != null && !isDone) {
            if (loadOpertation.IsDone()) {
                asset = loadOpertation.GetAsset();
                if (asset != null) {
                    string _name = GSEG.WELLANOFileSystem.GetFileName(path);
                    if (num > 1) {
                        poolManager.InstantiateMultiByPrototype(_name, path, asset as GameObject, keepType, resType, num, onPreOrder);
                    } else {
                        inst = poolManager.InstantiateByPrototype(_name, path, asset as GameObject, keepType, resType, onPreOrder);
                        // Instances of these resource types stay inactive until GetObject
                        // activates them.
                        if ((resType == BGPoolEntry.ResType.RT_Effect || resType == BGPoolEntry.ResType.RT_Unknown || resType == BGPoolEntry.ResType.RT_HealthBar || resType == BGPoolEntry.ResType.RT_StandbyEffect)) {
                            GameObject go = inst as GameObject;
                            go.SetActive(false);
                        }
                    }
                }
                isDone = true;
                return false;
            } else {
                return true;
            }
        }
        return false;
    }

    public override bool IsDone() {
        return isDone;
    }

    /// <summary>
    /// Only detaches the operation, so Update returns false and the request is dropped, while
    /// IsDone stays false.
    /// </summary>
    public override void Abort() {
        loadOpertation = null;
    }
    /// <summary>
    /// With no instance yet (still loading, failed, or num above 1), the object is created
    /// synchronously through InstantiateGameObject, after onAsyncCreateInst is raised with the
    /// path. Each call re-activates inst and, when a life time was set, schedules another delayed
    /// Destroy.
    /// </summary>
    public UnityEngine.Object GetObject() {
        if(inst == null) {
            if (poolManager.onAsyncCreateInst != null) {
                poolManager.onAsyncCreateInst(path);
            }
            inst = poolManager.InstantiateGameObject(path, resType);
        }

        if (inst != null) {
            GameObject go = inst as GameObject;
            if(go != null && !go.activeSelf) {
                go.SetActive(true);
            }
            if(lifeTime > 0f) {
                poolManager.Destroy(inst, lifeTime);
            }
        }
        return inst;
    }
    /// <summary>
    /// Takes effect only if called before GetObject, which schedules the destroy lifeTime seconds
    /// after it runs.
    /// </summary>
    public void DelayDestroy(float _lifeTime) {
        lifeTime = _lifeTime;
    }
}
/// <summary>
/// IsDone always reports true; GetAsset reads from the operation while one is attached, and
/// otherwise returns the asset given at construction.
/// </summary>
public class AsyncPoolLoadAssetRequest : BaseAsyncPoolLoadAssetRequest {
    public int id;
    public AsyncPoolLoadAssetRequest(UnityEngine.Object _asset, string _path, BGObjectPoolManager _poolManager) {
        asset = _asset;
        path = _path;
        poolManager = _poolManager;
    }
    public AsyncPoolLoadAssetRequest(BaseABAsyncLoadAssetOperation _operation, string _path, BGObjectPoolManager _poolManager) {
        loadOpertation = _operation;
        path = _path;
    }

    public override bool IsDone() {
        return true;
    }

    /// <summary>
    /// Copies the asset out once the operation finishes, then returns false so the manager drops
    /// the request.
    /// </summary>
    public override bool Update() {
        if (loadOpertation != null) {
            if (loadOpertation.IsDone()) {
                asset = loadOpertation.GetAsset();
                return false;
            } else { return true; }
        }
        return false;
    }

    /// <summary>
    /// Unlike the create request, this also aborts the operation itself.
    /// </summary>
    public override void Abort() {
        if (loadOpertation != null) {
            loadOpertation.Abort();
            loadOpertation = null;
        }

    }

    public UnityEngine.Object GetAsset() {
        if (loadOpertation != null) {
            return loadOpertation.GetAsset();
        } else {
            return asset;
        }
    }
}
/// <summary>
/// Filled by the pool manager; Recycle zeroes the four SinceLastRecycle counts at each pass, and
/// the others grow until ResetRecycleInfo.
/// </summary>
public class BGPoolRecycleInfo {
    public bool hasRecycleDone = false;
    public int recycleItemCount = 0;
    public int recyclePoolCount = 0;
    public int loadSinceLastRecycle = 0;
    public int instanceSinceLastRecycle = 0;
    public int asyncLoadSinceLastRecycle = 0;
    public int unloadSinceLastRecycle = 0;
    public int totalAutoGCCount=0;
}


/// <summary>
/// instances holds every live record, used or asleep; active counts those handed out; number counts
/// all ever created.
/// </summary>
public class BGPoolEntry {
    public int entryID;
    public int instanceID;
    public string name;
    public string path;
    public UnityEngine.Object prototype = null;
    public System.Type type;
    [NonSerialized]
    public List<BGPoolEntryIns> instances;
    public ResType resType;
    public int number;
    public bool release;
    public int active;
    public bool clearParent = true;
    public bool needActive = true;
    public PreOrderDel preOrderDel;
    public string bundle;
    public bool keepInMem = false;
    public int keepCount = 0;
    public int recycleCount = 0;
    private KeepType _keepType;
    public KeepType keepType {
        get { return _keepType; }
        // KT_ToFirst and KT_ToEnd keep the entry after its last instance is released, while
        // KT_None and KT_Immediate do not; only KT_ToEnd also escapes the periodic recycle.
        set {
            _keepType = value;
            switch (_keepType) {
                case KeepType.KT_ToFirst:
                case KeepType.KT_ToEnd:
                    keepInMem = true;
                    break;
                default:
                    keepInMem = false;
                    break;
            }
        }
    }

    public BGPoolEntry() {
        instances = new List<BGPoolEntryIns>();
    }

    /// <summary>
    /// Copies name, instanceID, prototype and number only.
    /// </summary>
    public void CopyInfo(BGPoolEntry other) {
        name = other.name;
        instanceID = other.instanceID;
        prototype = other.prototype;
        number = other.number;
    }

    public enum KeepType : int {
        KT_None,
        KT_ToFirst,
        KT_ToEnd,
        KT_Immediate
    }
    /// <summary>
    /// RT_Max bounds the loop in LogMemUse.
    /// </summary>
    public enum ResType : int {
        RT_Unknown = 0,
        RT_Unit,
        RT_Effect,
        RT_UI,
        RT_HealthBar,
        RT_StandbyEffect,
        RT_Temp,
        RT_Max,
    }
}
/// <summary>
/// useTime counts hand-outs; sleepStartTime is when the instance last became unused.
/// </summary>
public class BGPoolEntryIns {
    public int instanceID;
    public string name;
    public UnityEngine.Object instance;
    public bool used;
    public float sleepStartTime;
    public int useTime;
    public bool nullInst;
}
public class BGErrEntry {
    public string name;
    public string ErrLog;
}

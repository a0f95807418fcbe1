/*
 * Turns a logical unit or effect prefab path into the path of the best existing quality variant,
 * caches that choice per path, and hands preload, pre-order, async load and instantiation to
 * BGObjectPoolManager. The level comes from a stored quality setting or a GM override. Lookup
 * walks down from that level to the plain path and takes the first suffix whose prefab exists.
 * Low-memory flags short-circuit lookup to fixed placeholder prefabs. Release clears the path
 * caches and the low-memory flags, and it runs whenever the display setting read by UpdateQuality
 * changes.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using System.Text;

public class BGResCacheManager
{
    /// <summary>
    /// AsyncLoadResCallBack
    /// </summary>
    public delegate void AsyncLoadResCallBack(string path, UnityEngine.Object asset);

    /// <summary>
    /// UnitResLevel
    /// </summary>
    public enum UnitResLevel : int
    {
        /// <summary>
        /// Values index unitResSuffix and the bit positions in unitResSuffixMask; Reserved is out
        /// of range and is rejected by SetUnitResQualityLevel.
        /// </summary>
        O = 0,
        L = 1,
        S = 2,
        L_Baked = 3,
        S_Baked = 4,
        Reserved = 5
    }

    /// <summary>
    /// EfxResLevel
    /// </summary>
    public enum EfxResLevel : int
    {
        /// <summary>
        /// Values index efxResSuffix, so a higher value probes a later suffix first: S (3) tries
        /// "_s", then "_l", then "_m", then the plain path.
        /// </summary>
        O = 0,
        M = 1,
        L = 2,
        S = 3,
        Reserved = 4
    }

    /// <summary>
    /// The constructor also assigns this field, so each newly built instance replaces the shared
    /// one.
    /// </summary>
    public static BGResCacheManager Instance = new BGResCacheManager();

    /// <summary>
    /// Both caches map a requested path to its resolved path, or to null when no variant exists; a
    /// cached null is returned as is until Release clears the cache.
    /// </summary>
    private Dictionary<string, string> unitPrefabInfos = new Dictionary<string, string>();
    private Dictionary<string, string> efxPrefabInfos = new Dictionary<string, string>();
    /// <summary>
    /// Indexed by UnitResLevel; the five entries cover levels 0 to 4.
    /// </summary>
    private string[] unitResSuffix = new string[] { "", "_l", "_s", "_l_baked", "_s_baked" };
    /// <summary>
    /// Bit i enables suffix i during unit lookup; the default ushort.MaxValue sets the low 16 bits,
    /// so every suffix is tried.
    /// </summary>
    private int unitResSuffixMask = ushort.MaxValue;
    private string[] efxResSuffix = new string[] { "", "_m", "_l", "_s" };
    private UnitResLevel gmUnitLevel = UnitResLevel.S;
    private EfxResLevel gmEfxLevel = EfxResLevel.S;
    /// <summary>
    /// Maps an instance file name to the unit resource ID recorded at pre-order time, so
    /// OnPreOrderUnitDone can initialise the instance as that unit.
    /// </summary>
    private Dictionary<string, int> nameToResID = new Dictionary<string, int>();
    /// <summary>
    /// Paths already logged by PreOrderObjectFail, so each failure is logged only once.
    /// </summary>
    private List<BGErrEntry> errEntry = new List<BGErrEntry>();
    private const string emptyPrefab = "Prefab/FX/empty";
    private const string lowMemUnitPrefab = "Prefab/FX/low_fx/s_fx_tongyong_quan_s";

    /// <summary>
    /// Shared scratch builder for composing paths; each user resets Length to 0 before appending.
    /// </summary>
    StringBuilder mStringBuilder = new StringBuilder();

    [NoToLuaAttribute]
    public bool gmUnitQuality = false;
    [NoToLuaAttribute]
    public bool gmEfxQuality = false;

    const string SYSTEM_SETTING_DISPLAY = "SYSTEM_SETTING_DISPLAY_5L";
    /// <summary>
    /// Starts at 0, so the first UpdateQuality call from the constructor releases the caches unless
    /// the stored setting is also 0.
    /// </summary>
    public int globalResQualityLevel = 0;

    public bool multiSameBuff = true;
    /// <summary>
    /// Per-path instance cap that the effect create methods pass to the pool before creating an
    /// effect.
    /// </summary>
    public int maxSameEfxLimit = int.MaxValue;
    public int limitedBuffSameTime = int.MaxValue;
    /// <summary>
    /// When set, UI and quality-based effect creation hand out the empty prefab instead, and
    /// PreloadEffect returns an empty string.
    /// </summary>
    public bool createEmptyEfx;

    UnitResLevel unitResQualityLevel = UnitResLevel.S;
    EfxResLevel efxResQualityLevel = EfxResLevel.S;

    /// <summary>
    /// Bit flags combined in the argument to LowMemoryMode; Normal (0) clears them all.
    /// </summary>
    public enum LowMemMode
    {
        Normal = 0,
        DisablePreload = 1, //on when preload
        EmptyEfx = 2,
        EmptyUnit = 4,
    }

    bool lowmemUnit = false;
    bool lowmemEfx = false;
    bool disablePreload = false;

    public void SetUnitResMask(int mask)
    {
        unitResSuffixMask = mask;
    }

    /// <summary>
    /// Decodes the bit flags and passes the preload flag on to the object pool. For example, 6 sets
    /// lowmemEfx and lowmemUnit but leaves preloading enabled.
    /// </summary>
    public void LowMemoryMode(int createResMode)
    {
        lowmemUnit = (createResMode & (int)LowMemMode.EmptyUnit) > 0;
        lowmemEfx = (createResMode & (int)LowMemMode.EmptyEfx) > 0;
        disablePreload = (createResMode & (int)LowMemMode.DisablePreload) > 0;

        BGObjectPoolManager.Instance.DisablePreload(disablePreload);
    }

    /// <summary>
    /// Ignores values outside 0 to 4. Baked levels need the texture format that
    /// GPUSkinning_GlobalMgr probes; without it, 4 (S_Baked) falls back to 2 (S) and 3 (L_Baked)
    /// falls back to 1 (L). Cached paths are not cleared here, so paths resolved earlier keep their
    /// old choice until Release.
    /// </summary>
    public void SetUnitResQualityLevel(int level)
    {
        UnitResLevel v = (UnitResLevel)level;

        if (v < 0 || v >= UnitResLevel.Reserved)
        {
            return;
        }

        bool supploat = GPUSkinning_GlobalMgr.TestTextureFormat();

        if (v == UnitResLevel.S_Baked && !supploat)
        {
            v = UnitResLevel.S;
        }
        else if (v == UnitResLevel.L_Baked && !supploat)
        {
            v = UnitResLevel.L;
        }

        unitResQualityLevel = v;
    }

    public UnitResLevel GetUnitResQualityLevel()
    {
        return unitResQualityLevel;
    }

    /// <summary>
    /// Ignores values outside 0 to 3; like the unit setter, it leaves effect paths that are already
    /// cached unchanged.
    /// </summary>
    public void SetEfxResQualityLevel(int level)
    {
        EfxResLevel v = (EfxResLevel)level;

        if (v < 0 || v >= EfxResLevel.Reserved)
        {
            return;
        }

        efxResQualityLevel = v;
    }

    /// <summary>
    /// A GM override set through SetUnitGMQuality takes precedence over the stored quality level.
    /// </summary>
    UnitResLevel GetPlatformUnitResLevel(int qualityLevel)
    {
        if (gmUnitQuality)
        {
            return gmUnitLevel;
        }

        return unitResQualityLevel;
    }

    EfxResLevel GetPlatformEfxResLevel(int qualityLevel)
    {
        if (gmEfxQuality)
        {
            return gmEfxLevel;
        }

        return efxResQualityLevel;
    }

    /// <summary>
    /// Runs Init, which reads the display setting and may release the caches and reset low-memory
    /// mode.
    /// </summary>
    public BGResCacheManager()
    {
        BGResCacheManager.Instance = this;
        Init();
    }

    private void Init()
    {
        UpdateQuality();
    }

    /// <summary>
    /// Reads the stored display setting, defaulting to 1. Only a change of value clears the caches,
    /// so that later lookups resolve again against the new level.
    /// </summary>
    public void UpdateQuality()
    {
        int level = PlayerPrefs.GetInt(SYSTEM_SETTING_DISPLAY, 1);
        if (this.globalResQualityLevel != level)
        {
            this.globalResQualityLevel = level;
            Release();
        }
    }

    /// <summary>
    /// 释放保存的prefab的名字和对象的索引
    /// </summary>
    public void Release()
    {
        // Dropping the caches forces the next lookup of every path to check asset existence again.
        unitPrefabInfos.Clear();
        efxPrefabInfos.Clear();
        nameToResID.Clear();
        GPUSkinning_GlobalMgr.ClearCache();

        // Turns off every low-memory flag and re-enables preloading on the pool.
        LowMemoryMode(0);
    }

    public void OnGameRestart()
    {
        Release();
    }

    /// <summary>
    /// Resolves a unit path through the cache. On a miss it walks from the current level down to 0,
    /// skips suffixes whose mask bit is clear, and stops at the first existing prefab. Example:
    /// level S (2) with mask 5 (bits 0 and 2) tries path + "_s" and then the plain path, never
    /// "_l". The result, or null when nothing exists, is stored for path.
    /// </summary>
    private string GetUnitResPath(string path)
    {
        // In low-memory mode the placeholder is returned without touching the cache.
        if (lowmemUnit)
        {
            return lowMemUnitPrefab;
        }

        string unitPath;
        if (!unitPrefabInfos.TryGetValue(path, out unitPath))
        {
            UnitResLevel level = GetPlatformUnitResLevel(globalResQualityLevel);

            bool exist = false;
            for (int i = (int) level; i >= 0 && !exist; --i)
            {
                if ((unitResSuffixMask & 1 << i) == 0)
                {
                    continue;
                }

                mStringBuilder.Length = 0;
                unitPath = mStringBuilder.Append(path).Append(unitResSuffix[(int)i]).ToString();

                exist = BGObjectPoolManager.Instance.IsPrefabAssetExist(unitPath);
            }

            if (exist)
            {
                // Interning makes repeated resolutions share one string instance.
                unitPath = string.Intern(unitPath);
            }
            else
            {
                // Without this, the last probed path, which does not exist, would be returned and
                // cached.
                unitPath = null;
            }

            unitPrefabInfos[path] = unitPath;
        }
        return unitPath;
    }

    /// <summary>
    /// With preloading disabled it returns the low-memory placeholder path instead of resolving.
    /// Otherwise it returns the resolved path, or null when no variant exists, after asking the
    /// pool to load it.
    /// </summary>
    public string PreloadUnit(string path, BGPoolEntry.KeepType keepType)
    {
        if (disablePreload)
        {
            return lowMemUnitPrefab;
        }

        string unitPath = GetUnitResPath(path);

        if (!string.IsNullOrEmpty(unitPath))
        {
            BGObjectPoolManager.Instance.PreloadResources(unitPath, keepType, BGPoolEntry.ResType.RT_Unit);    //预先Load资源
        }

        return unitPath;
    }

    public void AsyncPreloadRes(string path, BGPoolEntry.KeepType keepType, BGPoolEntry.ResType resType)
    {
        if (disablePreload)
        {
            return;
        }

        if (string.IsNullOrEmpty(path))
        {
            return;
        }

        // Falls back to the raw path when resolution fails, so the existence check below decides
        // whether anything is loaded.
        string resPath = GetResPath(path, resType);

        if (BGObjectPoolManager.Instance.IsPrefabAssetExist(resPath)
            || BGObjectPoolManager.Instance.IsPooledObject(resPath))
        {
            BGObjectPoolManager.Instance.AsyncLoadAsset<UnityEngine.GameObject>(resPath, keepType);
        }
    }

    internal void AsyncLoadRes(string path, BGPoolEntry.KeepType keepType, BGPoolEntry.ResType resType)
    {
        if (disablePreload)
        {
            return;
        }

        if (string.IsNullOrEmpty(path))
        {
            return;
        }

        string resPath = GetResPath(path, resType);

        mStringBuilder.Length = 0;
        if (!string.IsNullOrEmpty(resPath))
        {
            BGObjectPoolManager.Instance.AsyncLoadAsset<UnityEngine.GameObject>(resPath, BGPoolEntry.KeepType.KT_None);
        }
    }

    /// <summary>
    /// Unit and effect types resolve through their caches. An unknown type or a failed resolution
    /// yields the path unchanged, so a non-empty path never produces an empty result.
    /// </summary>
    public string GetResPath(string path, BGPoolEntry.ResType resType)
    {
        string resPath = string.Empty;
        mStringBuilder.Length = 0;

        switch (resType)
        {
            case BGPoolEntry.ResType.RT_Unit:
                resPath = GetUnitResPath(path);
                break;
            case BGPoolEntry.ResType.RT_Effect:
                resPath = GetEffectPath(path);
                break;
            case BGPoolEntry.ResType.RT_Unknown:
            default:
                //error
                break;
        }

        if (string.IsNullOrEmpty(resPath))
        {
            resPath = path;
        }

        return resPath;
    }

    /// <summary>
    /// Skipped when memory is reported low, preloading is off or path is empty. The pool is asked
    /// for num instances when the resolved prefab exists or its file name already has a pool.
    /// Completed instances go to OnPreOrderUnitDone, which acts only on names recorded in
    /// nameToResID.
    /// </summary>
    public void AsyncPreOrderObject(string path, int num, BGPoolEntry.ResType resType)
    {
        if (GSEG.LowMemChecker.IsLowMemoryDanger())
        {
            return;
        }

        if (disablePreload)
        {
            return;
        }

        if (string.IsNullOrEmpty(path))
        {
            return;
        }

        string resPath = GetResPath(path, resType);
        string resName = GSEG.WELLANOFileSystem.GetFileName(resPath);

        if (BGObjectPoolManager.Instance.IsPrefabAssetExist(resPath)
            || BGObjectPoolManager.Instance.IsPooledObject(resName))
        {
            BGObjectPoolManager.Instance.PreOrderGameObject(resPath, num, 
                OnPreOrderUnitDone, true);
        }
    }

    /// <summary>
    /// Runs the same checks as AsyncPreOrderObject, but records the file name against resID before
    /// ordering so the completion callback can initialise each instance as that unit. A later call
    /// for the same name overwrites the ID.
    /// </summary>
    public void AsyncPreOrderUnit(int resID, string path, int num)
    {
        if (GSEG.LowMemChecker.IsLowMemoryDanger())
        {
            return;
        }

        if (disablePreload)
        {
            return;
        }

        if (string.IsNullOrEmpty(path))
        {
            return;
        }

        string resPath = GetResPath(path, BGPoolEntry.ResType.RT_Unit);
        string resName = GSEG.WELLANOFileSystem.GetFileName(resPath);

        if (BGObjectPoolManager.Instance.IsPrefabAssetExist(resPath)
            || BGObjectPoolManager.Instance.IsPooledObject(resName))
        {
            nameToResID[resName] = resID;

            BGObjectPoolManager.Instance.PreOrderGameObject(resPath, num, 
                OnPreOrderUnitDone, true);
        }
    }

    /// <summary>
    /// Resolves the path the same way as the other methods, so a failed resolution passes the raw
    /// path to the pool.
    /// </summary>
    public void KeepLevelObjectInstsInPool(string path, BGPoolEntry.ResType resType, int count)
    {
        string resPath = GetResPath(path, resType);

        BGObjectPoolManager.Instance.KeepInstsInPool(resPath, count);
    }

    /// <summary>
    /// PreOrderUnit
    /// </summary>
    /// <param name="resID"></param>
    /// <param name="path"></param>
    /// <param name="num"></param>
    public void PreOrderUnit(int resID, string path, int num)
    {
        if (GSEG.LowMemChecker.IsLowMemoryDanger())
        {
            return;
        }

        if (disablePreload)
        {
            return;
        }

        // PreloadUnit loads the prefab first; a null result means no variant exists, and nothing
        // is ordered. As in AsyncPreOrderUnit, the ID is recorded before ordering.
        string unitPath = this.PreloadUnit(path, BGPoolEntry.KeepType.KT_None);
        if (unitPath != null)
        {
            string resName = GSEG.WELLANOFileSystem.GetFileName(unitPath);
            nameToResID[resName] = resID;

            BGObjectPoolManager.Instance.PreOrderGameObject(unitPath, num, 
                OnPreOrderUnitDone, false);
        }
    }


    /// <summary>
    /// Initialises a pre-ordered instance as a unit when its name matches a recorded file name and
    /// the unit description exists; any other object is ignored.
    /// </summary>
    public void   OnPreOrderUnitDone(UnityEngine.Object inst)
    {
        GameObject gobj = inst as GameObject;
        if (gobj == null)
        {
            return;
        }

        int resID = 0;
        // The lookup uses the instance name, which must equal the file name recorded by the
        // pre-order methods.
        if (nameToResID.TryGetValue(gobj.name, out resID))
        {
            CSCUnitCDesc desc = CSCGameDB.GetInstance().GetUnitCDesc(resID);
            if (desc == null)
            {
                return;
            }

            int objID = gobj.GetInstanceID();
            LuaObjectUtil.GObjInitAsUnit(objID, resID, 0, 0);
        }
    }


    /// <summary>
    /// 创建unit的对象
    /// </summary>
    /// <param name="path"></param>
    /// <param name="instanceID"></param>
    /// <returns></returns>
    public GameObject CreateUnit(string path, out int instanceID)
    {
        // Returns null, with instanceID left at -1, when no variant exists or the pool creates
        // nothing.
        string unitPath = null;
        GameObject obj = null;
        instanceID = -1;

        unitPath = GetUnitResPath(path);

        if (unitPath == null)
        {
            return null;
        }

        obj = BGObjectPoolManager.Instance.InstantiateGameObject(unitPath, BGPoolEntry.ResType.RT_Unit);

        if (obj != null)
        {
            instanceID = obj.GetInstanceID();
        }

        return obj;
    }

    /// <summary>
    /// Probes for the best existing variant and instantiates it directly, without reading or
    /// filling unitPrefabInfos, so each call repeats the existence checks. Returns null when no
    /// enabled suffix has a prefab.
    /// </summary>
    public GameObject CreateUnitWithLevel(string path)
    {
        if (lowmemUnit)
        {
            return BGObjectPoolManager.Instance.InstantiateGameObject(lowMemUnitPrefab, BGPoolEntry.ResType.RT_Unit);
        }

        UnitResLevel level = GetPlatformUnitResLevel(globalResQualityLevel);
        string path2 = null;
        bool find = false;
        for (int i = (int) level; i >= 0 && !find; --i)
        {
            if ((unitResSuffixMask & 1 << i) == 0)
            {
                continue;
            }

            mStringBuilder.Length = 0;
            path2 = mStringBuilder.Append(path).Append(unitResSuffix[(int)i]).ToString();

            if ((find = BGObjectPoolManager.Instance.IsPrefabAssetExist(path2)))
            {
                return BGObjectPoolManager.Instance.InstantiateGameObject(path2, BGPoolEntry.ResType.RT_Unit);
            }
        }

        return null;
    }

    /// <summary>
    /// The placeholder is returned before resolution when empty effects are forced or effect memory
    /// mode is low. A null from resolution means no variant exists.
    /// </summary>
    public UnityEngine.GameObject  CreateUIEffect(string path, bool pooled)
    {
        if (string.IsNullOrEmpty(path))
        {
            return null;
        }

        if(createEmptyEfx || lowmemEfx)
        {
            return BGObjectPoolManager.Instance.InstantiateGameObject(emptyPrefab, BGPoolEntry.ResType.RT_Unknown);
        }
        
        string resPath = GetEffectPath(path);
        if (string.IsNullOrEmpty(resPath))
        {
            return null;
        }

        UnityEngine.GameObject obj = BGObjectPoolManager.Instance.CreateUIObject(resPath, pooled);
        return obj;
    }

    /// <summary>
    /// Accepts quality 1 to 4; quality 4 and the empty-effect flags give the placeholder. Otherwise
    /// it starts an async pooled create: a finished request yields its object at once, and a
    /// pending one is wrapped by the pool's loader for that file name. A lifetime of 0 or more
    /// schedules destruction after that many seconds; a negative lifetime leaves the object alive.
    /// </summary>
    public GameObject AsyncLoaderCreateEffectByQuality(string path, float lifetime, int quality, out int instanceID)
    {
        instanceID = -1;

        if (path == null || quality < 1 || quality >= 5)
        {
            return null;
        }

        GameObject obj = null;

        obj = this.CreateEmptyObjectIsNeed(quality);
        //use asyn loader path
        if (obj == null)
        {
            string resPath = this.GetEffectPath(path);
            if (string.IsNullOrEmpty(resPath))
            {
                return null;
            }

            string resName = GSEG.WELLANOFileSystem.GetFileName(resPath);

            AsyncPoolCreateObjectRequest req = BGObjectPoolManager.Instance.AsyncCreateObject(resPath, 
                BGPoolEntry.KeepType.KT_None, BGPoolEntry.ResType.RT_Effect);

            if (req != null)
            {
                if (req.IsDone())
                {
                    obj = req.GetObject() as GameObject;
                }
                else
                {
                    obj = BGObjectPoolManager.Instance.CreateLoader(resName, req, lifetime);
                }
            }
        }

        if (obj != null)
        {
            if (lifetime >= 0)
            {
                BGObjectPoolManager.Instance.Destroy(obj, lifetime);
            }

            instanceID = obj.GetInstanceID();
        }

        return obj;
    }

    /// <summary>
    /// Returns null for quality outside 1 to 4, or when the instance limit for path as passed in is
    /// reached. Otherwise the result is either the pool's async request for the resolved effect or
    /// a request wrapping the empty placeholder, and lifetime goes to the request's delayed
    /// destroy.
    /// </summary>
    public AsyncPoolCreateObjectRequest AsyncCreateEffectByQuality(string path, float lifetime, int quality)
    {
        if (path == null || quality < 1 || quality >= 5)
        {
            return null;
        }

        if (BGObjectPoolManager.Instance.IsPooledInstReachLimit(path, maxSameEfxLimit))
        {
            return null;
        }

        AsyncPoolCreateObjectRequest req = null;
        GameObject obj = null;

        obj = this.CreateEmptyObjectIsNeed(quality);
        //use asyn loader path
        if (obj == null)
        {
            string resPath = this.GetEffectPath(path);
            if (string.IsNullOrEmpty(resPath))
            {
                return null;
            }

            req = BGObjectPoolManager.Instance.AsyncCreateObject(resPath, 
                BGPoolEntry.KeepType.KT_None, BGPoolEntry.ResType.RT_Effect);
        }
        else
        {
            // The empty placeholder is handed out through a request that is done at once.
            req = new AsyncPoolCreateObjectRequest(obj, emptyPrefab, BGPoolEntry.KeepType.KT_None, BGPoolEntry.ResType.RT_Unknown, BGObjectPoolManager.Instance);
        }

        req.DelayDestroy(lifetime);

        return req;
    }

    /// <summary>
    /// Checks the instance limit against the path it is given, which callers have already resolved,
    /// and instantiates synchronously.
    /// </summary>
    GameObject CreateEffectSync(string path, float lifetime)
    {
        if (string.IsNullOrEmpty(path))
        {
            return null;
        }

        if (BGObjectPoolManager.Instance.IsPooledInstReachLimit(path, maxSameEfxLimit))
        {
            return null;
        }

        return BGObjectPoolManager.Instance.InstantiateGameObject(
            path, BGPoolEntry.ResType.RT_Unknown);
    }

    /// <summary>
    /// Quality 4, forced empty effects or low-memory effects give the empty placeholder; null tells
    /// the caller to create the real effect.
    /// </summary>
    GameObject CreateEmptyObjectIsNeed(int quality)
    {
        if (createEmptyEfx
            || quality == 4
            || lowmemEfx)
        {
            return BGObjectPoolManager.Instance.InstantiateGameObject(emptyPrefab, BGPoolEntry.ResType.RT_Unknown);
        }

        return null;
    }

    /// <summary>
    /// Synchronous counterpart of AsyncLoaderCreateEffectByQuality, with the same quality range,
    /// placeholder and lifetime rules. instanceID stays -1 when nothing is created, for example
    /// when the instance limit is reached.
    /// </summary>
    public GameObject CreateEffect(string path, float lifetime, int quality, out int instanceID)
    {
        instanceID = -1;
        
        if (path == null || quality < 1 || quality >= 5)
        {
            return null;
        }
        
        GameObject obj = this.CreateEmptyObjectIsNeed(quality);
        if (obj == null)
        {
            string resPath = this.GetEffectPath(path);
            if (string.IsNullOrEmpty(resPath))
            {
                return null;
            }

            obj = this.CreateEffectSync(resPath, lifetime);
        }

        if (obj != null)
        {
            if (lifetime >= 0)
            {
                BGObjectPoolManager.Instance.Destroy(obj, lifetime);
            }

            instanceID = obj.GetInstanceID();
        }

        return obj;
    }

    /// <summary>
    /// Resolves like GetUnitResPath but without a suffix mask. Example: level M (1) tries path +
    /// "_m" and then the plain path. Misses are cached as null.
    /// </summary>
    private string GetEffectPath(string path)
    {
        if (lowmemEfx)
        {
            return emptyPrefab;
        }

        string efxPath;
        if (!efxPrefabInfos.TryGetValue(path, out efxPath))
        {
            EfxResLevel level = GetPlatformEfxResLevel(globalResQualityLevel);

            bool find = false;
            for (int i = (int) level; i >= 0 && !find; --i)
            {
                mStringBuilder.Length = 0;
                efxPath = mStringBuilder.Append(path).Append(efxResSuffix[(int)i]).ToString();

                find = BGObjectPoolManager.Instance.IsPrefabAssetExist(efxPath);
            }

            if (find)
            {
                efxPath = string.Intern(efxPath);
            }
            else
            {
                efxPath = null;
            }

            efxPrefabInfos[path] = efxPath;
        }
        return efxPath;
    }

    /// <summary>
    /// 预先加载特效资源，返回资源string
    /// </summary>
    /// <param name="path"></param>
    /// <returns></returns>
    public string PreloadEffect(string path)
    {
        // Returns an empty string when memory is low or empty effects are forced, and null when
        // preloading is off. Otherwise it returns the resolved path, or null, and preloads with
        // KT_None when a path was found.
        if (GSEG.LowMemChecker.IsLowMemoryDanger())
        {
            return string.Empty;
        }

        if (disablePreload)
        {
            return null;
        }

        if(createEmptyEfx)
        {
            return string.Empty;
        }

        string resPath = GetEffectPath(path);
        if (!string.IsNullOrEmpty(resPath))
        {
            BGObjectPoolManager.Instance.PreloadResources(resPath, BGPoolEntry.KeepType.KT_None, BGPoolEntry.ResType.RT_Effect);
        }

        return resPath;
    }

    /// <summary>
    /// Same as the single-argument overload, but the loaded resource is kept with keepType.
    /// </summary>
    public string PreloadEffect(string path, BGPoolEntry.KeepType keepType)
    {
        if (GSEG.LowMemChecker.IsLowMemoryDanger())
        {
            return string.Empty;
        }

        if (disablePreload)
        {
            return null;
        }

        if (createEmptyEfx)
        {
            return string.Empty;
        }

        string resPath = GetEffectPath(path);
        if (!string.IsNullOrEmpty(resPath))
        {
            BGObjectPoolManager.Instance.PreloadResources(resPath, keepType, BGPoolEntry.ResType.RT_Effect);
        }

        return resPath;
    }

    /// <summary>
    /// Sums pooled item counts by file name over every resolved unit path in the cache, skipping
    /// entries whose file name comes back null. A variant cached under several requested paths is
    /// counted once per entry.
    /// </summary>
    public int GetCachedUnitGOCount()
    {
        int count = 0;
        foreach (KeyValuePair<string, string> entry in unitPrefabInfos)
        {
            string name = GSEG.WELLANOFileSystem.GetFileName(entry.Value);
            if (name == null)
            {
                continue;
            }

            count += BGObjectPoolManager.Instance.GetItemCount(name);
        }

        return count;
    }

    /// <summary>
    /// Same count, taken over the resolved effect paths.
    /// </summary>
    public int GetCachedEfxGOInstCount()
    {
        int count = 0;
        foreach (KeyValuePair<string, string> entry in efxPrefabInfos)
        {
            string name = GSEG.WELLANOFileSystem.GetFileName(entry.Value);
            if (name == null)
            {
                continue;
            }

            count += BGObjectPoolManager.Instance.GetItemCount(name);
        }

        return count;
    }

    /// <summary>
    /// Only "s" and "l" turn the override on; any other string turns it off, so the stored level
    /// applies again. Cached paths are not cleared.
    /// </summary>
    public void SetUnitGMQuality(string level)
    {
        gmUnitQuality = true;
        if (level == "s")
        {
            gmUnitLevel = BGResCacheManager.UnitResLevel.S;
        }
        else if (level == "l")
        {
            gmUnitLevel = BGResCacheManager.UnitResLevel.L;
        }
        else
        {
            gmUnitQuality = false;
        }
    }

    /// <summary>
    /// Works as for units; "l" maps to EfxResLevel.L (2), so lookup tries "_l", then "_m", then the
    /// plain path.
    /// </summary>
    public void SetEfxGMQuality(string level)
    {
        gmEfxQuality = true;
        if (level == "s")
        {
            gmEfxLevel = BGResCacheManager.EfxResLevel.S;
        }
        else if (level == "l")
        {
            gmEfxLevel = BGResCacheManager.EfxResLevel.L;
        }
        else
        {
            gmEfxQuality = false;
        }
    }

    /// <summary>
    /// Logs a pre-order failure once per path, using a linear scan of errEntry to skip repeats.
    /// </summary>
    private void PreOrderObjectFail(string path)
    {
        for (int i = 0; i < errEntry.Count; ++i)
        {
            if (errEntry[i].name == path)
            {
                return;
            }
        }

        BGErrEntry entry = new BGErrEntry();
        entry.name = path;
        entry.ErrLog = "[BGResCacheManager]Create " + path + " from pool fail, while preorder object! ";
        WELLANOLogBase.LogErr(entry.ErrLog);
        errEntry.Add(entry);
    }
}

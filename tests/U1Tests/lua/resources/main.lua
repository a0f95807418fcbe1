-- Resources through the game's Lua calls: effects by quality level, the pool, delayed recycle,
-- async creates and loaders, keep types, asset bundles and the file cache.
import "LuaUtil"
import "LuaGMUtil"
import "BGObjectPoolManager"
import "BGAssetBundleManager"
import "FileCacheMgr"
import "AsyncPoolCreateObjectRequest"

local FX = "Prefab/FX/quality/fx_hit"   -- data/resources.txt ships fx_hit and fx_hit_m only
frame = 0

local function name(o)
    return o and tostring(o):match("^(%S+)")
end

local function effect(level, path, lifetime)
    LuaUtil.SetEfxResQualityLevel(level)
    LuaUtil.ReleaseResCache()
    return LuaUtil.CreateEffectByQuality(1, path, lifetime, 0)
end

-- Two asynchronous loads of one bundle in a frame; once both are in, unloads it once, then again.
function twoBundleLoads()
    while BGAssetBundleManager.IsAssetBundleLoaded("shader") do
        abm:UnloadAssetBundle("shader", false)
    end
    local loads = 0
    local function loaded(bundle)
        loads = loads + 1
        if loads == 2 then
            abm:UnloadAssetBundle("shader", false)
            keptAfterOneUnload = BGAssetBundleManager.IsAssetBundleLoaded("shader")
            abm:UnloadAssetBundle("shader", false)
            keptAfterTwoUnloads = BGAssetBundleManager.IsAssetBundleLoaded("shader")
            print("two loads of shader in a frame: loaded after one unload " .. tostring(keptAfterOneUnload)
                .. ", after two " .. tostring(keptAfterTwoUnloads))
        end
    end
    abm:LoadAssetBundleAsync("shader", false, loaded)
    abm:LoadAssetBundleAsync("shader", false, loaded)
end

function U1Main()
    pool = BGObjectPoolManager.Instance
    abm = BGAssetBundleManager.GetInstance()
    warmedUp = BGAssetBundleManager.IsAssetBundleLoaded("shader_var")

    -- level S (3) finds no _s nor _l file and falls back to _m; level O (0) takes the base file
    local s = effect(3, FX, -1)
    local o, idO = effect(0, FX, -1)
    nameS, nameO = name(s), name(o)
    print("level S: Prefab/FX/quality/" .. nameS .. ", level O: Prefab/FX/quality/" .. nameO)
    local none, idNone = effect(0, "Prefab/FX/quality/fx_none", -1)
    missing = none == nil and idNone == -1
    print("missing path gives nil, id " .. idNone)

    LuaUtil.RecycleRes(o)
    local again, idAgain = LuaUtil.CreateEffectByQuality(1, FX, -1, 0)
    sameInstance = idAgain == idO
    print("created again from the pool, same instance: " .. tostring(sameInstance))
    LuaUtil.CreateEffectByQuality(1, FX, 0.35, 0)
    delayActiveAtStart = pool:IsPooledInstReachLimit("fx_hit", 2)
    LuaUtil.AsyncPreOrderGameObject("Prefab/FX/pre_a", 3)

    -- units: level S tries _s, then _l; with bit 1 (_l) masked out it falls to the base file
    LuaUtil.SetUnitResQualityLevel(2)
    LuaUtil.ReleaseResCache()
    unitS = name(LuaUtil.CreateUnit("Prefab/Unit/quality/unit_a", 0))
    LuaUtil.SetUnitResMask(5)
    LuaUtil.ReleaseResCache()
    unitMasked = name(LuaUtil.CreateUnit("Prefab/Unit/quality/unit_a", 0))
    LuaUtil.SetUnitResMask(0xFFFF)
    print("unit level S: " .. unitS .. ", _l masked out: " .. unitMasked)

    -- keep types: a released entry stays in the pool only when kept to the end (or first)
    LuaUtil.PreloadResources("Prefab/FX/keep_end", 2, 6)
    LuaUtil.PreloadResources("Prefab/FX/keep_none", 0, 6)
    LuaUtil.ReleaseRes("keep_end", false)
    LuaUtil.ReleaseRes("keep_none", false)
    keptEnd, keptNone = pool:IsPooledObject("keep_end"), pool:IsPooledObject("keep_none")
    print("after release, kept KT_ToEnd: " .. tostring(keptEnd) .. ", KT_None: " .. tostring(keptNone))

    -- quality 4 gives the empty placeholder through an async request; recycled, none stays out
    local emptyReq = LuaUtil.AsyncCreateEffectByQuality(4, "Prefab/FX/async_a", -1)
    emptyGiven = emptyReq ~= nil and emptyReq:IsDone()
    if emptyReq then LuaUtil.RecycleRes(emptyReq:GetObject()) end
    emptyLeftOut = pool:IsPooledInstReachLimit("empty", 1)
    print("quality 4 request gives the placeholder: " .. tostring(emptyGiven) .. ", one left out: " .. tostring(emptyLeftOut))

    -- simulated async loads held back 0.25 s: a request and an effect through a loader object
    abm:EnableAsyncLoadTest(0.25)
    req = LuaUtil.AsyncCreateEffectByQuality(1, "Prefab/FX/async_a", -1)
    loader = LuaUtil.AsyncLoaderCreateEffectByQuality(1, "Prefab/FX/async_b", -1, 0)
    abm:EnableAsyncLoadTest(0)
    asyncStartFrame = frame
    -- a request polled by its owner too, as a bullet does; a loader destroyed once it holds its effect
    ownReq = LuaUtil.AsyncCreateEffectByQuality(1, "Prefab/FX/async_c", -1)
    loaderD = LuaUtil.AsyncLoaderCreateEffectByQuality(1, "Prefab/FX/async_d", -1, 0)

    -- a bundle unloaded (each boot of the run that warmed up shaders holds a reference), then loaded
    -- again asynchronously with a Lua callback
    while BGAssetBundleManager.IsAssetBundleLoaded("shader_var") do
        abm:UnloadAssetBundle("shader_var", false)
    end
    unloaded = not BGAssetBundleManager.IsAssetBundleLoaded("shader_var")
    abm:LoadAssetBundleAsync("shader_var", false, function(bundle)
        bundleFrame, bundleName = frame, name(bundle)
        print("bundle callback at frame " .. frame .. ": " .. tostring(bundle))
    end)
    abm:LoadAssetBundleAsync("no_such_bundle", false, function(bundle) missingBundle = bundle == nil end)
    twoBundleLoads()

    -- the file cache: a downloaded file by its url, and an old one cleared
    FileCacheMgr.Init()
    local dir = FileCacheMgr.GetCachePath()
    local f = io.open(dir .. "/banner.png", "wb"); f:write("12345"); f:close()
    FileCacheMgr.RecordFileInfo("cdn/banner.png", "banner.png", 5)
    f = io.open(dir .. "/old.png", "wb"); f:write("1"); f:close()
    f = io.open(dir .. "/cache_index.txt", "a"); f:write("cdn/old.png\told.png\t1\t0\n"); f:close()
    FileCacheMgr.Init()
    cachedPath = FileCacheMgr.GetFilePathByUrl("cdn/banner.png")
    oldCleared = FileCacheMgr.ClearOldCache() and FileCacheMgr.GetFilePathByUrl("cdn/old.png") == nil
    print("cached: " .. tostring(cachedPath) .. ", old cleared: " .. tostring(oldCleared))

    -- back to the default levels (S) for whatever runs next
    LuaUtil.SetEfxResQualityLevel(3)
    LuaUtil.SetUnitResQualityLevel(2)
    LuaUtil.ReleaseResCache()
end

function U1MainUpdate(dt, fps)
    frame = frame + 1
    if delayGoneFrame == nil and not pool:IsPooledInstReachLimit("fx_hit", 2) then
        delayGoneFrame = frame
        print("delayed effect back in the pool at frame " .. frame)
    end
    if reqDoneFrame == nil and req:IsDone() then
        reqDoneFrame = frame
        reqObject = name(req:GetObject())
        print("async request done at frame " .. frame .. ": " .. reqObject)
    end
    if loaderChildFrame == nil and LuaUtil.GetSubGameObject(loader, "async_b") ~= nil then
        loaderChildFrame = frame
        print("loader holds its effect at frame " .. frame)
    end
    if ownReq ~= nil and not ownReq:Update() then
        ownReq:GetObject()
        ownReq = nil
        ownCount, ownHandedOut = pool:GetItemCount("async_c"), pool:IsPooledInstReachLimit("async_c", 2)
        print("owner-polled request: async_c instances " .. ownCount .. ", two handed out: " .. tostring(ownHandedOut))
    end
    if loaderD ~= nil and LuaUtil.GetSubGameObject(loaderD, "async_d") ~= nil then
        LuaUtil.RecycleRes(loaderD)
        loaderD = nil
    elseif loaderD == nil and loaderGoneCount == nil then
        loaderGoneCount, loaderGoneHandedOut = pool:GetItemCount("async_d"), pool:IsPooledInstReachLimit("async_d", 1)
        print("loader destroyed: async_d instances " .. loaderGoneCount .. ", one handed out: " .. tostring(loaderGoneHandedOut))
    end
    if frame == 20 then
        LuaGMUtil.PrintBGPool()
        preOrdered = pool:GetItemCount("pre_a")
        print("pool: unknown-type instances " .. LuaUtil.BGObjectPoolGetCountByType(0) .. " in "
            .. LuaUtil.BGObjectPoolGetPoolCountByType(0) .. " entries, fx_hit instances " .. pool:GetItemCount("fx_hit")
            .. ", pre-ordered pre_a " .. preOrdered)
    end
end

function U1MainUpdateThread(dt) end
function U1MainAppPause() end
function U1MainAppResume() end
function U1MainAppQuit() end
function U1OnAndroidMessage(msg) end

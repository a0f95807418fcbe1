-- GM tools, quality settings and configs driven from Lua as the game's GM panel drives them.
import "LuaGMUtil"
import "LuaUtil"
import "WELLANOPlatform"
import "WELLANOFeatureVersion"
import "U1Profile"

results = {}

local function show(key, ...)
    results[key] = { ... }
    print("[gm] " .. key, ...)
end

function U1Main()
    -- pool dump and object counts (to the log)
    LuaGMUtil.PrintBGPool()
    LuaGMUtil.PrintObjectPoolStat()
    LuaGMUtil.PrintLuaObjectTranslator()

    -- a full GC frees the garbage just made
    local garbage = {}
    for i = 1, 20000 do garbage[i] = { i } end
    garbage = nil
    local before = collectgarbage("count")
    LuaGMUtil.DetectLeakFullGC()
    show("gcKB", math.floor(before), math.floor(collectgarbage("count")))

    -- testlib through ILRuntime: the value for the count is logged ("TestILRunTime count:3 val:1")
    LuaGMUtil.InitILRunTime()
    LuaGMUtil.TestILRunTime(3)

    -- quality: the level is capped by what the machine allows, then stored in PlayerPrefs
    LuaUtil.SetQualityLevel(9)
    LuaUtil.SetShaderLOD(400)
    show("quality", WELLANOPlatform.GetMachinePerformanceLevel())

    -- configs read by the view (BGConfigManager)
    LuaUtil.AddConfig("cuui_hp_bg_width", 120)
    LuaUtil.AddConfigs({ unitLogicTickTimes = 15, cuui_hp_fade_time = 0.5 })

    U1Profile.BeginSample("gm")
    U1Profile.EndSample()
    show("feature", WELLANOFeatureVersion.Get("ARkitVersion"), LuaUtil.GetPlatform())
end

function U1MainUpdate(dt, fps) end
function U1MainUpdateThread(dt) end
function U1MainAppPause() end
function U1MainAppResume() end
function U1MainAppQuit() end
function U1OnAndroidMessage(msg) end

-- GM checks: the C# loop, the pinned table, crash handling, leak detection, quality overrides,
-- memory and the dead-loop switches.
function GMChecks()
    LuaGMUtil.TestCSharpEmptyFunc()
    LuaGMUtil.TestCSharpLoop(3)
    LuaGMUtil.TestCSharpLoopCallC(2)
    local pinned = {}
    for i = 1, 8 do pinned[i] = i * 1.5 end
    LuaSafePinTB.Pin(1, pinned)
    show("pinned", LuaGMUtil.TestPinLuaTable())
    LuaGMUtil.TestScriptCrashEx(1)
    LuaGMUtil.TestScriptCrashEx(2)
    show("crash3", pcall(LuaGMUtil.TestScriptCrashEx, 3))
    show("crash", pcall(LuaGMUtil.TestScriptCrash))
    LuaGMUtil.DetectLeakSetMode(1)
    LuaGMUtil.DetectLeakSetLuaInfo(2048, 10, 20, 30)
    LuaGMUtil.SetFOW(0.2, 1.5, 3)
    LuaGMUtil.ParticleLodSet()
    LuaGMUtil.PrintLogMemUse()
    LuaGMUtil.PrintLoadedAssets()
    LuaGMUtil.LogPoolErr()
    LuaGMUtil.SetUnitGMQuality("l")
    LuaGMUtil.SetEfxGMQuality("m")
    LuaGMUtil.CreateEmptyEffect(true)
    LuaGMUtil.StopFastDecalRendering(true)
    LuaGMUtil.EnableRendererWithLayer("Default", false)
    LuaGMUtil.GGGEnableCSProfile(true, false)
    LuaGMUtil.EnableCSharpDeadloopCheck(true)
    LuaGMUtil.EnableLuaDeadloopCheck(true)
    LuaGMUtil.DetectLeakStepGC()
    LuaGMUtil.FastClearMem()
    LuaGMUtil.ClearMem()
    LuaGMUtil.LuaBeginGCProfiler()
    LuaGMUtil.LuaEndGCProfiler()
end

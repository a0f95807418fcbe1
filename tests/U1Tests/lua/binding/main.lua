-- Binding: scripts import the game's types and use them through the wrappers.
-- Run: dotnet run --project start -- 60 tests/U1Tests/lua/binding
results = {}
local function show(k, ...)
    results[k] = { ... }
    print("binding", k, ...)
end

-- job 1: import binds a type once; an unknown name does nothing
import "CSPoint2D"
local first = CSPoint2D
import "CSPoint2D"
import "NoSuchType"
show("bindOnce", rawequal(first, CSPoint2D), NoSuchType == nil)

-- job 3: CSPoint2D for scripts
local function point()
    local a, b = CSPoint2D.New(3, 4), CSPoint2D.New(0, 2)
    local n = CSPoint2D.New(0, 5)
    n:Normalize()
    local r = CSPoint2D.Rotate(CSPoint2D.New(1, 0), 90)
    show("point", a.x, a.y, a:Length(), a:Distance(b), n.y, math.floor(r.y + 0.5),
        CSPoint2D.MidPoint(a, b).y, CSPoint2D.AngleBetween(CSPoint2D.New(1, 0), CSPoint2D.New(0, 1)),
        CSPoint2D.New(0, 0):IsZero(), (a + b).y, (a - b).y, (a * 2).x, (a / 2).y, a == CSPoint2D.New(3, 4))
end

-- job 4: the test hands UnityEvent_bool/int/float objects in; Lua listens, fires and unlistens
heard = {}
function useEvents(evBool, evInt, evFloat)
    import "UnityEvent_bool"
    import "UnityEvent_int"
    import "UnityEvent_float"
    local function listen(v) heard[#heard + 1] = v end
    for _, e in ipairs({ { evBool, true }, { evInt, 7 }, { evFloat, 0.5 } }) do
        e[1]:AddListener(listen)
        e[1]:Invoke(e[2])
        e[1]:RemoveListener(listen)
        e[1]:Invoke(e[2])
    end
end

-- job 5: the Lua-facing utilities and config rows
local function utils(id)
    import "LuaObjectUtil"
    import "LuaUnitUtil"
    import "LuaGMUtil"
    import "LuaARUtil"
    import "BattleLogicUtil"
    import "BulletConf"
    import "CSCBuffCDesc"
    LuaObjectUtil.GObjSetPosition(id, 1, 2, 3)
    local x, y, z = LuaObjectUtil.GObjGetPosition(id, nil, nil, nil)
    local b = BulletConf.New({ x = 0, y = 0, z = 0 }, { x = 1, y = 0, z = 0 }, "hit", "fly", id, 0, 12.5, 1, 1, 2, 3, 0, 0, true)
    b = BulletConf.New(b)
    local buff = CSCBuffCDesc.New()
    buff.id = 9
    show("utils", x + y + z, LuaUnitUtil.OnIsUnitVisible(id), type(LuaGMUtil.TestPinLuaTable()),
        LuaARUtil.IsARMode(), BattleLogicUtil.GetUnitCurPos(1).x, b.flySpd, buff.id)
end

frames = 0
local go
function U1Main()
    -- job 2: a config row, LuaUtil, a MonoBehaviour type
    import "CSCUnitAttrDesc"
    import "CSCSkillCDesc"
    import "LuaUtil"
    import "WillRenderCanvasMgr"

    local d = CSCUnitAttrDesc.New()
    d.ggg_race1 = 2.9
    show("field", d.ggg_race1)
    local p = CSPoint2D.New(3, 4)
    show("instanceCall", p:Length())
    show("staticCall", CSPoint2D.MidPoint(p, CSPoint2D.New(5, 6)).x)
    local id
    go, id = LuaUtil.CreateObjectNoPooled("test/box", nil)
    LuaUtil.GObjSetScale(go, 1, 2, 3)
    show("outParams", LuaUtil.GObjGetScale(go, nil, nil, nil))
    local s = CSCSkillCDesc.New()
    s.ints = { 4, 5, 6 }
    local ints = s.ints
    show("array", #ints, ints[3])
    local mgr = WillRenderCanvasMgr.Instance
    renders = 0
    mgr:Regist(function() renders = renders + 1 end, -1)
    show("callbackNow", renders)
    show("eq", p * 2 == CSPoint2D.New(6, 8), mgr == WillRenderCanvasMgr.Instance, p == CSPoint2D.New(1, 1))
    show("wrongCount", pcall(p.Length, p, 1))
    show("wrongType", pcall(LuaUtil.GObjSetScale, go, "wide", 1, 1))
    point()
    utils(id)
end
function U1MainUpdate(dt, fps)
    frames = frames + 1
    if frames == 2 then
        LuaUtil.GObjGetScale(go)   -- raises a Lua error; the updates stop
    end
end
function U1MainUpdateThread(dt) end
function U1MainAppPause() end
function U1MainAppResume() end
function U1MainAppQuit() print("binding", "frames", frames, "callbackLater", renders) end
function U1OnAndroidMessage(msg) end

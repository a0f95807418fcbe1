-- UI driven through the game's Lua bindings. The test (UITests.cs) builds the UI prefabs and scene
-- objects that the game's art would hold and calls these functions with them.
import "LuaUtil"
import "UIButtonAnimate"
import "UIAnimationCurveBase"
import "UIAnimationCurveScale"
import "BGCUDoTweenAnimation"
import "LuaEventHandler"
import "BGUUIDisplayController"
import "CSU1CS.CSGameObjMgr"
import "CSU1CS.CSBattleUnit"
import "CSU1CS.CSBattleLuaData"
import "CSU1CS.CSDataUtil"
import "LuaObjectUtil"
import "LuaUnitUtil"
import "BGObjectInstanceIDManager"
import "BGCUCompCache"
import "UIArmyBelongFlagCtrl"

log = {}
local function out(s)
    print(s)
    log[#log + 1] = s
end

function U1Main() out("ui: U1Main") end
function U1MainUpdate(dt, fps) if watch then watch() end end
function U1MainUpdateThread(dt) end
function U1MainAppPause() end
function U1MainAppResume() end
function U1MainAppQuit()
    if mgr then
        CSU1CS.CSGameObjMgr.DestroyInst(20, 0)
        LuaUtil.SetCurrentRaceIDAndGameType(0, 0)
    end
end
function U1OnAndroidMessage(msg) end

-- Prints obj's x scale for n frames, as each frame begins (before the widgets' own Update).
local function watchScale(obj, name, n)
    watch = function()
        if n <= 0 then watch = nil return end
        n = n - 1
        local x = LuaUtil.GObjGetScale(obj, 0, 0, 0)
        out(string.format("%s scale %.3f", name, x))
    end
end

function ButtonPress(btn, obj)
    btn.onPointDown = function(ev) out("button down") end
    btn.onPointUp = function(ev) out("button up"); watchScale(obj, "button", 5) end
end

function CurvePlay(curve, obj)
    curve.startLocalScale = {x = 1, y = 1, z = 1}
    curve.endLocalScale = {x = 2, y = 2, z = 1}
    curve.onAnimationEnd = function(t) out(string.format("curve end %.2f", t)) end
    curve:Play()
    watchScale(obj, "curve", 4)
end

function TweenMove(tween, obj, x, duration)
    tween:CreateLocalMoveComplete({x = x, y = 0, z = 0}, duration, function()
        out(string.format("tween done at x %.2f", LuaUtil.GObjGetPosition(obj).x))
    end)
end

function Listen(handler)
    local function show(name) return function(ev) out("event " .. name) end end
    handler.onPointEnter = show("enter")
    handler.onPointDown = show("down")
    handler.onPointUp = show("up")
    handler.onPointClick = show("click")
    handler.onPointExit = show("exit")
end

-- A battle (race 20, ended on quit) with one hero (net id 7, at x 10, y 88) and its view.
function Hero(prefab, hpMax)
    LuaUtil.SetCurrentRaceIDAndGameType(20, 0)
    CSU1CS.CSDataUtil.SetMapCenter(50, 50, 200, 200)
    mgr = CSU1CS.CSGameObjMgr.CreateInst(20, 1, 0, nil, 0)
    local u = mgr:AddUnit(7, 1, 10, 88, 3, 0.5, 0.5, 2, 10, false, 0, 0, 0, true, false, false, 0, 0, 0, 101, 0, 1, 1)
    local pins = {}
    for _, idx in ipairs({1, 2, 3, 4, 5, 6, 8, 9, 10, 11, 13, 14}) do pins[idx] = LuaSafePinTB.Pin(idx, {0}) end
    u:PinTableFromLua()
    mgr:OnBornDelayFinish(7)
    attrs, posStates = pins[1], pins[14]
    attrs[1], attrs[4] = hpMax, hpMax
    local go, id = LuaUtil.CreateObjectNoPooled(prefab, 0)
    heroID = id
    LuaObjectUtil.GObjInitAsUnit(id, 101, 7, 0)
end

-- The hero's overhead bar, which reads its HP from the battle.
function HeroBar(hpMax)
    LuaUtil.AddConfig("cuui_hero_mark_hp", 1000)
    LuaUnitUtil.PreloadHealthBar(1, 2, 1)
    ui = BGObjectInstanceIDManager.GetInstance():GetCompCacheBy(heroID).CUIDisplay
    ui:CreateHealthBar(1, true, true, 7, 2, 1, hpMax, 0, 0, 0, true, 100, false)
    out("hero bar for unit 7, hp " .. hpMax)
end

function Damage(hp)
    attrs[1] = hp
    ui:OnAttackHealthBar(hp, 0, false)
    out("hero hp " .. hp)
end

-- The hero in a GGG battle, on the blue team, with that mode's bar: shown while the unit holds
-- position 2 in wave 3.
function GGGBar()
    LuaUtil.SetCurrentRaceIDAndGameType(20, 1)
    misc = LuaSafePinTB.Pin(1, {0})
    mgr.battleLuaData:InitPinLuaTable()
    misc[10], posStates[1] = 3, 2
    LuaUnitUtil.HealBarGGGPrepareInit(1, 1)
    BGObjectInstanceIDManager.GetInstance():GetCompCacheBy(heroID).CUIDisplay:OnCreateHealthBarGGG(false, false, 7, 2, false, false)
end

-- Sets the battle's wave and the hero's HP.
function GGGWave(wave, hp)
    misc[10], attrs[1] = wave, hp
end

-- The army flag over the hero: its line grows to height 2 in 0.5 s, far units shrink to 0.4.
function ArmyFlag(flag, uiCamera, root, team)
    flag:Display(heroID, uiCamera, root, team, 2, 0.5, 0.4)
end

function NpcInfo(cc, atkSpd)
    local info = BGUUIDisplayController.New(cc)
    info:OnCreateNpcInfo(true, 2, 101, 7, 1000, 0, true, 100)
    info:OnUpdateNpcInfo(900, 50, 10, 20, atkSpd, 3, 0, 5, 1, 2, 0, 1, {2001, 2002})
    out("npc info shown")
end

-- Unit 8 takes the red team's panel over from unit 7; then unit 7 dies.
function NpcInfoTakenOver(ccA, ccB)
    local a = BGUUIDisplayController.New(ccA)
    local b = BGUUIDisplayController.New(ccB)
    a:OnCreateNpcInfo(true, 2, 101, 7, 1000, 0, true, 100)
    b:OnCreateNpcInfo(true, 2, 102, 8, 1000, 0, true, 100)
    a:OnDead()
    b:OnUpdateNpcInfo(900, 50, 10, 20, 20000, 3, 0, 5, 1, 2, 0, 1, {})
end

function CreateList(path)
    return LuaUtil.CreateUIObject(path, false)
end

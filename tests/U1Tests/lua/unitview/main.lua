-- Unit view: a battle with two units whose views (BGCUCompCache parts) follow it and obey Lua, driven
-- by object id through LuaUtil / LuaObjectUtil / LuaUnitUtil as the game drives them.
-- Run alone (dotnet run --project start -- 200 tests/U1Tests/lua/unitview) it plays each job and prints;
-- UnitViewTests sets Test = true after the first frame and calls the same functions itself.
import "LuaUtil"
import "LuaObjectUtil"
import "LuaUnitUtil"
import "LuaARUtil"
import "BGObjectInstanceIDManager"
import "BGCUCompCache"
import "BGCUMaterialController"
import "CSU1CS.CSGameObjMgr"
import "CSU1CS.CSDataUtil"
import "CSU1CS.CSBattleObj"
import "CSU1CS.CSBattleUnit"
import "CSU1CS.CSMovement"
import "CSPoint2D"
import "BattleLogicUtil"
import "CSCGameDB"
import "CSCUnitEffectCDesc"

-- The game's battle-end cleanup: the battle, the objects, bullets and skills of the views go.
function Teardown()
    CSU1CS.CSGameObjMgr.OnGameRestart()
    BGObjectInstanceIDManager.GetInstance():OnGameRestart()
    BattleLogicUtil.myTeamIdx = 1
end

-- A fresh battle and its units (what the game's Lua does when a battle starts).
function Setup()
    Teardown()
    LuaUtil.SetCurrentRaceIDAndGameType(1, 0)
    CSU1CS.CSDataUtil.SetMapCenter(0, 0, 200, 200)
    Mgr = CSU1CS.CSGameObjMgr.CreateInst(1, 1, 0, nil, 0)
    A = AddUnit(7, 1, 10, 20, 901)
    T = AddUnit(8, 2, 30, 20, 902)
end

function AddUnit(netID, team, x, y, resID)
    local u = { netID = netID }
    u.attrs = LuaSafePinTB.Pin(1, { 1000 })
    u.bu = Mgr:AddUnit(netID, team, x, y, 3, 0.5, 0.5, 2, 10, false, 0, 0, 0, true, false, false, 0, 0, 0, resID, 0, 1, team)
    u.bu:PinTableFromLua()
    u.bu.Movement:StopAtPosition(CSPoint2D.New(x, y))
    Mgr:OnBornDelayFinish(netID)
    u.go, u.id = LuaUtil.CreateUnitByResID(resID, 0)
    LuaObjectUtil.GObjInitAsUnit(u.id, resID, netID, 0)
    u.cache = BGObjectInstanceIDManager.GetInstance():GetCompCacheBy(u.id)
    return u
end

function Pos(u)
    return LuaObjectUtil.GObjGetPosition(u.id, 0, 0, 0)
end

function Yaw(go)
    return LuaUtil.GObjGetEulerAngles(go).y
end

-- Which parts the config rows chose, and the registry by net id.
function Parts(u)
    local c = u.cache
    return c.CAnimPriorCtrl ~= nil, c.CAnimatorController ~= nil, c.CTurretCtrl ~= nil, c.CMovmentCtrl ~= nil
end

function Registry()
    local mgr = BGObjectInstanceIDManager.GetInstance()
    return mgr:GetCompCacheByNetID(A.netID) == A.cache, mgr:GetInstIDByNetID(99)
end

function MoveTo(u, x, y)
    u.bu.Movement:StopAtPosition(CSPoint2D.New(x, y))
end

-- Faces a target only by as much as it lies beyond the unit's sight angle; returns the body's yaw.
function MinTurn(u, x, z, sight)
    LuaUnitUtil.OnMinTurn(u.id, { x = x, y = 0, z = z }, sight, 10)
    return Yaw(u.go)
end

-- Turns the body smoothly toward a yaw, as a mover does when the battle direction changes.
function TurnTo(u, yaw) LuaObjectUtil.SetRotate2DSmooth(u.id, yaw) end

function Attack(u, anim)
    LuaObjectUtil.AnimStateCtrlTriggerASTAttack(u.id, anim)
end

-- The battle's state event for the animator path (StateMachineEvent: 6 is Act_Attack).
function AnimatorState(u, event)
    LuaUnitUtil.OnAnimatorStateStart(u.id, event, 0)
end

function Prio(u, anim, prio)
    LuaObjectUtil.AnimPrioCtrlPlayAnim(u.id, anim, prio, 1)
end

-- The run state (event 2 sets it) at the battle's logic speed scale.
function Run(u) LuaObjectUtil.AnimStateCtrlTrigger(u.id, 2, 0) end
function LogicSpeed(scale) LuaUtil.SetLogicSpeedScale(scale) end

-- Stops one clip by name, through the game object and through the object id.
function StopClip(u, anim)
    LuaUtil.AnimationStop(u.go, anim)
    LuaObjectUtil.AnimationStop(u.id, anim)
end

function Color(u, slot, r, g, b, a, resetTime)
    LuaObjectUtil.SetColorOfID(u.id, slot, { r = r, g = g, b = b, a = a }, resetTime)
end

function Scale(u, slot, percent, time)
    LuaObjectUtil.SetScaleInfo(u.id, slot, percent, time)
    return LuaUtil.GObjGetScale(u.go, 0, 0, 0)
end

function ScaleNow(u)
    return LuaUtil.GObjGetScale(u.go, 0, 0, 0)
end

-- The buff's effect comes from the pool: its instance is grabbed first to be watched.
function BuffAdd(u, buffID, inst)
    BuffGo = LuaUtil.CreateEffectByQuality(1, "FX/buff" .. buffID, -1, 0)
    LuaUtil.RecycleRes(BuffGo)
    LuaUnitUtil.OnBuffAdd(u.id, buffID, inst, 1, 0, 0, 0, 0)
end

function BuffRemove(u, buffID, inst) LuaUnitUtil.OnBuffRemove(u.id, buffID, inst, 1) end
function BuffAddSkin(u, buffID, inst, skinID) LuaUnitUtil.OnBuffAdd(u.id, buffID, inst, 1, 0, 0, 0, skinID) end

-- The battle's invisibility state for the view (2 invisible, 1 revealed, 3 normal).
function Invisibility(u, state)
    if u.cache.CInvisibilityEfxRenderer == nil then LuaObjectUtil.InvisiblityRendererInit(u.id) end
    LuaUnitUtil.OnInvisibilityChange(u.id, state)
end

-- A changed-material body effect (type 3) on the unit, lasting until stopped.
function BodyMaterial(u, path) LuaUnitUtil.OnBodyEffectStart(u.id, 3, 0, path, 0, false, 0, "", "", nil) end

-- True while the buff's effect hangs on the unit (or one of its anchors).
function BuffEfx(u)
    local go = BuffGo
    for i = 1, 3 do
        local ok, parent = pcall(LuaUtil.GObjGetParent, go)
        if not ok or parent == nil then return false end
        if parent == u.go then return true end
        go = parent
    end
    return false
end

function TurretBorn(u, x, z) LuaUnitUtil.OnBorn(u.id, { x = x, y = 0, z = z }) end
function TurretTurn(u, x, z) LuaUnitUtil.OnTurretTurn(u.id, { x = x, y = 0, z = z }) end
function JointYaw(u)
    local joint = LuaUtil.GObjGetSubObjByName(u.go, "Bip01 Spine1")
    return joint and Yaw(joint)
end

-- Drones of a carrier (unit 903): spawned around it, then sent at a target with their hit effect.
function DronesAttack(u, count, target, hitDelay)
    LuaUnitUtil.OnSpawnDroneToNumber(u.id, count)
    DroneHit = LuaUtil.CreateEffectByQuality(1, "FX/droneHit", -1, 0)
    LuaUtil.RecycleRes(DroneHit)
    LuaUnitUtil.OnAttackTarget(u.id, target.id, hitDelay, 0, 0, "FX/droneHit", 1, 1)
end

function HitAt()
    local p = LuaUtil.GObjGetPosition(DroneHit)
    return p.x, p.y, p.z
end

-- A character-controller unit (904) has ragdoll bones that physics moves once the ragdoll is on.
function Ragdoll(u, on)
    if on then LuaUnitUtil.OnRagdollOn(u.id) else LuaUnitUtil.OnRagdollOff(u.id) end
    return u.cache.CRagdollCtrl ~= nil
end

-- A float lerp on the body's material (type 3 plays forward, then back).
function Lerp(u, prop, from, to, time, type)
    u.cache.CMaterialCtrl:TriggerFloatPropertyLerpEvent(prop, from, to, time, type)
end

-- Builds the unit's view parts again on its object, as resID.
function Rebuild(u, resID) u.cache:InitAsBattleUnitSlow(resID, 0) end
function ARMode(on) LuaARUtil.EnableARMode(on) end

-- Fades the body's alpha to a value over time seconds (played once).
function FadeAlpha(u, to, time) u.cache.CMaterialCtrl:TriggerAlphaLerpEvent(to, time, 0) end

-- Takes a material off the body's renderer by name, destroying it.
function RemoveMat(u, name) return u.cache.CMaterialCtrl:RemoveMaterial(name, true) end

function Explode(u, force, x, y, z)
    LuaUnitUtil.OnExplosion(u.id, force, { x = x, y = y, z = z }, 0, 0)
end

function SlowTurnTarget(u, target) LuaUnitUtil.OnUnitSetSkillSlowTurnTarget(u.id, target.netID, 1) end

-- My team is 2 with mirroring on: the unit stands at (x, y) facing (0.6, 0.8) in the battle.
function MirrorTo(u, x, y)
    BattleLogicUtil.myTeamIdx = 2
    MoveTo(u, x, y)
    u.bu.Movement.curDir = CSPoint2D.New(0.6, 0.8)
end

-- Where and which way the view draws the unit, then where and which way BattleLogicUtil says.
function Mirrored(u)
    local x, _, z = Pos(u)
    local p = BattleLogicUtil.GetUnitCurPos(u.netID)
    local d = BattleLogicUtil.GetUnitCurDir(u.netID)
    return x, z, Yaw(u.go), p.x, p.y, (math.deg(math.atan(d.x, d.y)) + 360) % 360
end

function Kill(u)
    LuaObjectUtil.StartDeathDisplay(u.id, 0, 0, 1, 1, 0, 0, 0, 0)
end

-- The second effect of unit 901's death row ("" for none), on the unit's root for 2 s.
function DeathEfx2(path)
    local desc = CSCGameDB.GetInstance():GetUnitEffectCDesc(90100)
    desc.efx2, desc.efx2_anchor, desc.efx2_follow_anchor, desc.efx2_duration = path, "", 1, 2
end

-- The scenario of a run through the start: each job in turn, printing what it shows.
local function wait(n) for i = 1, n do coroutine.yield() end end

local function Scenario()
    wait(1)
    Setup()
    print("parts legacyAnim/animator/turret/moveCtrl", Parts(A))
    print("turret unit parts", Parts(T))
    print("cache by net id, unknown net id", Registry())
    MoveTo(A, 14, 23)
    for i = 1, 8 do wait(1); print("unit at", Pos(A)) end
    Attack(A, "attack01")
    Attack(T, "attack02")
    Color(A, 0, 1, 0, 0, 1, -100)
    Color(A, 1, 0, 0, 1, 0.5, 2)
    print("scale slot 0 +50%", Scale(A, 0, 5000, 0))
    BuffAdd(A, 9101, 1)
    wait(10)
    print("buff effect on unit", BuffEfx(A))
    BuffRemove(A, 9101, 1)
    wait(10)
    print("buff effect after removal", BuffEfx(A))
    TurretBorn(T, 40, 20)
    TurretTurn(T, 30, 60)
    for i = 1, 3 do wait(1); print("turret joint yaw", JointYaw(T)) end
    D = AddUnit(9, 1, 10, 10, 903)
    wait(20)
    DronesAttack(D, 1, T, 0.5)
    wait(20)
    print("drone hit effect at", HitAt())
    MirrorTo(A, 12, 70)
    wait(30)
    print("team 2 mirrored: drawn x, z, yaw; battle util x, y, yaw", Mirrored(A))
    BattleLogicUtil.myTeamIdx = 1
    R = AddUnit(10, 1, 10, 30, 904)
    print("ragdoll part on", Ragdoll(R, true))
    Kill(A)
    wait(60)
    Teardown()
    print("done")
end

local co
function U1Main()
    co = coroutine.create(Scenario)
end

function U1MainUpdate(dt, fps)
    if not Test and coroutine.status(co) ~= "dead" then
        local ok, err = coroutine.resume(co)
        if not ok then print("error", err) end
    end
end

function U1MainUpdateThread(dt) end
function U1MainAppPause() end
function U1MainAppResume() end
function U1MainAppQuit() end
function U1OnAndroidMessage(msg) end

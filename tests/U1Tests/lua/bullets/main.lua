-- Bullets and client-side simple skills between two battle units, driven through LuaUtil /
-- LuaObjectUtil / BGBulletObjMgr by object id as the game drives them.
-- Run alone (dotnet run --project start -- 250 tests/U1Tests/lua/bullets) it plays each job and prints;
-- BulletTests sets Test = true after the first frame and calls the same functions itself.
import "LuaUtil"
import "LuaObjectUtil"
import "LuaUnitUtil"
import "BGObjectInstanceIDManager"
import "BGBulletObjMgr"
import "BulletConf"
import "CSPoint2D"
import "CSU1CS.CSGameObjMgr"
import "CSU1CS.CSDataUtil"
import "CSU1CS.CSBattleObj"
import "CSU1CS.CSBattleUnit"
import "CSU1CS.CSMovement"
import "CSU1CS.CSSkillInstPool"
import "CSCGameDB"
import "CSCSkillSDesc"
import "CSCSkillCDesc"

-- The game's battle-end cleanup: the battle, the objects, bullets and skills of the views go.
function Teardown()
    Ticking = false
    CSU1CS.CSGameObjMgr.OnGameRestart()
    BGObjectInstanceIDManager.GetInstance():OnGameRestart()
    BGBulletObjMgr.GetInstance():OnGameRestart()
    LuaObjectUtil.ReleaseSimpSkillMgr()
end

-- A fresh battle: caster A (unit 901) at (10, 20), target T (unit 902) at (30, 20); their views settle.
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
    LuaUnitUtil.RefreshUnitEffectLevel(u.id, 1, 1, 1, 1, 1, 1, 1)
    return u
end

-- The pooled instance of an effect path that the next bullet or hit effect of that path takes.
function Grab(path)
    local go = LuaUtil.CreateEffectByQuality(1, path, -1, 0)
    LuaUtil.RecycleRes(go)
    return go
end

-- True once the instance is back in the pool (the next request of its path gets it again).
function Recycled(go, path)
    local again = LuaUtil.CreateEffectByQuality(1, path, -1, 0)
    LuaUtil.RecycleRes(again)
    return again == go
end

function At(go)
    local p = LuaUtil.GObjGetPosition(go)
    return p.x, p.y, p.z
end

-- A bullet from (10, 6.2, 20) toward x on the same height (the bullet adds the terrain height, 6.2).
function Conf(x, efx, speed)
    return BulletConf.New({ x = 10, y = 6.2, z = 20 }, { x = x, y = 0, z = 20 }, "FX/hitA", efx, A.id, T.id, speed, 1, 1, 0, 0, 0, 0, true)
end

function Straight(x, speed)
    Bullet = Grab("FX/bulletA")
    Hit = Grab("FX/hitA")
    C = Conf(x, "FX/bulletA", speed)
    LuaUtil.CreateBullet(C)
end

-- A curve bullet at T, or at the view of id target when one is given (0: none is found), by the
-- stage method given (36: the fixed point, whatever the target).
function Curve(path, target, method)
    Bullet = Grab(path)
    Hit = Grab("FX/hitA")
    C = Conf(15, path, 10)
    C.targetInstID = target or T.id
    C.mSkillStageMethod = method or 0
    LuaUtil.CreateCurveBullet(C)
end

function Ejection()
    Bullet = Grab("FX/bulletC")
    C = Conf(15, "FX/bulletC", 10)
    LuaUtil.CreateEjectionBullet(C)
end

-- The curve's moving part, when the effect has one: a child that follows the Bezier path; its local
-- z is how far it has come from the start (the bullet faces its target).
function TrailAt()
    local trail = LuaUtil.GObjGetSubObjByName(Bullet, "trail")
    if trail then return LuaUtil.GObjGetPosition(trail).z end
end

-- A tracking bullet at T, or at the view of id target when one is given (0: none is found).
function Track(target)
    Bullet = Grab("FX/bulletE")
    Hit = Grab("FX/hitA")
    C = Conf(15, "FX/bulletE", 10)
    C.targetInstID = target or T.id
    LuaUtil.CreateTrackBullet(C)
end

function Trunt()
    Bullet = Grab("FX/bulletF")
    C = Conf(15, "FX/bulletF", 10)
    LuaUtil.CreateTruntBullet(C)
end

function Delayed(delay)
    Bullet = Grab("FX/bulletD")
    C = Conf(15, "FX/bulletD", 10)
    BGBulletObjMgr.GetInstance():CreateBulletWithDelay(0, C, delay)
end

-- A client-side skill of A on T; its bullet effect is grabbed to watch it.
function Skill(skillID, instID)
    Bullet = Grab("FX/bullet" .. skillID)
    LuaObjectUtil.StartSimpSkill(A.id, skillID, T.id, instID, 0, 30, 20)
end

-- A multi-shot skill (class 6) of A on T: each of its two stages fires a bullet; both bullet
-- effects are grabbed to watch them.
function MultiShot(skillID, instID)
    Bullet = LuaUtil.CreateEffectByQuality(1, "FX/bullet" .. skillID, -1, 0)
    Bullet2 = LuaUtil.CreateEffectByQuality(1, "FX/bullet" .. skillID, -1, 0)
    LuaUtil.RecycleRes(Bullet)
    LuaUtil.RecycleRes(Bullet2)
    LuaObjectUtil.StartSimpSkill(A.id, skillID, T.id, instID, 0, 30, 20)
end

function Break(instID)
    LuaObjectUtil.BreakSimpSkill(A.netID, instID)
end

-- The target's unit moves; its view follows it.
function MoveTarget(x, y)
    T.bu.Movement:StopAtPosition(CSPoint2D.New(x, y))
end

-- True while an ejection bullet of unit u (A if none is named) flies.
function HasEjection(u)
    return BGBulletObjMgr.GetInstance():GetEjectionBullet((u or A).netID) ~= nil
end

-- A server bullet: in grid mode A casts skill 2001 (its break check off for the cast), whose stage
-- 200101 (type 3) fires a bullet at speed 10 (cast 1234, a fresh battle's first; bullet id 201101)
-- that the battle then moves each frame; its view bullet (type 3) is made with those ids, as the game makes it, and a
-- speed of its own (1) that it does not fly by.
function Real()
    LuaUtil.SetCurrentRaceIDAndGameType(1, 1)
    local sd = CSCGameDB.GetInstance():GetSkillSDesc(2001)
    local kind = sd.skilltype
    sd.skilltype = 0
    A.bu.SkillInstPool:BeginSkillLua(2001, T.netID, 30, 20)
    sd.skilltype = kind
    Bullet = Grab("FX/bulletR")
    C = Conf(30, "FX/bulletR", 1)
    C.skillInstID, C.uniqID, C.skillID = 1234, 201101, 2001
    BGBulletObjMgr.GetInstance():CreateBullet(3, C)
    Ticking = true
end

-- The scenario of a run through the start: each job in turn, printing what it shows.
local function wait(n) for i = 1, n do coroutine.yield() end end

local function Watch(name, frames, path)
    for i = 1, frames do
        wait(1)
        print(name, i, "at", At(Bullet))
    end
    print(name, "recycled", Recycled(Bullet, path))
end

local function Scenario()
    wait(1)
    Setup()
    wait(20)
    Straight(12.5, 10)
    wait(1)
    print("straight: flight speed reset to", C.flySpd)
    Watch("straight", 11, "FX/bulletA")
    Curve("FX/bulletB")
    Watch("curve", 17, "FX/bulletB")
    Ejection()
    Watch("ejection", 16, "FX/bulletC")
    Track()
    Watch("tracking", 20, "FX/bulletE")
    Trunt()
    Watch("taunt", 20, "FX/bulletF")
    Delayed(0.5)
    Watch("delayed", 18, "FX/bulletD")
    Skill(9002, 55)
    Watch("shoot skill", 20, "FX/bullet9002")
    Skill(9002, 56)
    wait(5)
    Skill(9002, 56)
    Watch("restarted skill", 20, "FX/bullet9002")
    Skill(9002, 57)
    Break(57)
    Watch("broken skill", 20, "FX/bullet9002")
    MultiShot(9005, 59)
    wait(10)
    MoveTarget(30, 26)
    wait(30)
    print("multi-shot bullet 1 ends at", At(Bullet))
    print("multi-shot bullet 2 ends at", At(Bullet2))
    MoveTarget(30, 20)
    wait(10)
    Skill(9004, 58)
    wait(4)
    print("ejection skill fires an ejection bullet", HasEjection())
    CSCGameDB.GetInstance():GetSkillCDesc(2001).strings = { "weapon_01" } -- the anchor it shoots from
    Real()
    wait(10)
    print("server bullet at", At(Bullet))
    Teardown()
    print("done")
end

local co
function U1Main()
    co = coroutine.create(Scenario)
end

function U1MainUpdate(dt, fps)
    if Ticking then Mgr:UpdateUnits(dt) end -- the battle moves its bullets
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

-- A battle driven as the game drives it: config rows from CSCGameDB, units added through the
-- manager, their shared tables pinned from Lua, frames ticked, C# events read back from the queues.
import "CSU1CS.CSGameObjMgr"
import "CSU1CS.CSDataUtil"
import "CSU1CS.CSPlayerGameDBModifier"
import "CSU1CS.CSPlayerAttrLuaData"
import "CSU1CS.CSBattleLuaData"
import "CSU1CS.CSBattleObj"
import "CSU1CS.CSBattleUnit"
import "CSU1CS.CSMovement"
import "CSU1CS.CSBuffCtrl"
import "CSU1CS.CSAttrContainer"
import "CSU1CS.CSStateCtrl"
import "CSU1CS.CSSkillInstPool"
import "CSU1CS.CSMultTargetsLogic"
import "CSU1CS.CSAI"
import "CSU1CS.CSCLog"
import "CSU1CS.CSCInfoChecker"
import "CSU1CS.CSCInfoCheckData"
import "CSU1CS.CSLuaUtil"
import "CSU1CS.CSBUCSummonCtrl"
import "CSU1CS.CSSpellFieldMgr"
import "CSU1CS.CSSpellfield"
import "CSCGameDB"
import "CSCUnitSDesc"
import "CSCUnitAttrDesc"
import "CSPoint2D"
import "LuaUtil"
import "BattleLogicUtil"

local Mgr = CSU1CS.CSGameObjMgr
-- attribute slots of the shared table (pin 1)
A = { HP = 1, MAXHP = 4, ATK = 5, DEF = 6, SHIELD = 7, CRI = 8, SPEED = 10, ASPD = 12, VISION = 38,
      SIZE = 37, TEAM = 52, RANGE = 53, CD_RATE = 69, PLAYER = 83, ABSORB = 94 }
EV = { MOVE = 2, ATTACK = 3, BE_HIT = 14, BUFF_OP = 12, UNITDEAD = 204 }
units = {}
lines = {}

function out(s)
    print(s)
    lines[#lines + 1] = s
end

-- A battle of two players, its misc and player tables pinned.
-- The AI templates that Lua answers (node id of the tree row).
aiCalls = {}
aiAnswer = false
function aiHook(netID, nodeID)
    aiCalls[#aiCalls + 1] = netID .. ":" .. nodeID
    return aiAnswer
end

function newBattle(raceID, seed, mapIdx)
    CSU1CS.CSDataUtil.SetMapCenter(0, 0, 200, 200)
    CSU1CS.CSDataUtil.AddPathFindTick(100, 0.5, 2)
    CSU1CS.CSDataUtil.SetBasePos(1, 100, 0)
    CSU1CS.CSDataUtil.SetBasePos(2, -100, 0)
    local mgr = Mgr.CreateInst(raceID, seed, mapIdx or 0, function(netID, nodeID) return aiHook(netID, nodeID) end, 1)
    misc = LuaSafePinTB.Pin(1, { 0 })
    mgr.battleLuaData:InitPinLuaTable()
    for p = 1, 2 do
        mgr:SetPlayerGameDBmodifier(p, CSU1CS.CSPlayerGameDBModifier.New())
        LuaSafePinTB.Pin(1, { 0 }); LuaSafePinTB.Pin(2, { 0 }); LuaSafePinTB.Pin(3, { 0 })
        mgr:GetPlayerAttrLuaData(p):refreshPlayerAttr()
    end
    return mgr
end

-- Adds a unit from its unit.csv and unit_attr.csv rows; Lua's side keeps its pinned tables.
function addUnit(mgr, netID, team, x, y, resID, unitFilter)
    local db = CSCGameDB.GetInstance()
    local sd, ad = db:GetUnitSDesc(resID), db:GetUnitAttrDesc(resID)
    local u = mgr:AddUnit(netID, team, x, y, ad.mspd, sd.radius, sd.block_radius, 2, ad.vision_range, false, 1, 12, unitFilter or 8,
        true, false, false, 0, 0, 1, resID, team == 1 and 2 or 1, 1, team)
    local t = {}
    for _, idx in ipairs({ 1, 2, 3, 4, 5, 6, 8, 9, 10, 11, 13, 14 }) do
        t[idx] = LuaSafePinTB.Pin(idx, { 0 })
    end
    t[14][1] = 2 -- position state 2: in the battle area (team 1 casts only then)
    u:PinTableFromLua()
    u:SetVal(17, team) -- camp of the unit's static info
    mgr:OnBornDelayFinish(netID)
    local a = t[1]
    a[A.TEAM] = team; a[A.PLAYER] = team; a[A.HP] = ad.hp; a[A.MAXHP] = ad.hp; a[A.ATK] = ad.atk; a[A.DEF] = ad.def
    a[A.SPEED] = ad.mspd; a[A.ASPD] = 100 * ad.bspd; a[A.VISION] = ad.vision_range; a[A.RANGE] = 2; a[A.CD_RATE] = 1
    a[A.SIZE] = sd.radius
    units[netID] = { unit = u, attrs = a, events = t[10], buffs = t[6], mult = t[9], special = t[11], posStates = t[14] }
    return u
end

-- Reads and clears a unit's event queue: records {id = event, params...}.
function popEvents(netID)
    local q, list = units[netID].events, {}
    local n, i = q[1], 2
    while i < n + 2 do
        local e = { id = q[i] }
        for k = 1, q[i + 1] do e[k] = q[i + 1 + k] end
        list[#list + 1] = e
        i = i + 2 + q[i + 1]
    end
    q[1] = 0
    return list
end

function tick(mgr, dt)
    mgr:UpdateUnitsTargetLogic(dt)
    mgr:UpdateUnitsAI(dt)
    mgr:UpdateUnitsSkill(dt)
    mgr:UpdateUnitsBuff(dt)
    mgr:UpdateUnits(dt)
    mgr:UpdateSpellField(dt)
end

import "CSCSkillStageDesc"
import "CSCAIBehaviorTreeDesc"

-- Runs fn with some fields of a config row changed, and puts them back after.
function withRow(row, fields, fn)
    local keep = {}
    for k, v in pairs(fields) do keep[k] = row[k]; row[k] = v end
    local ok, r = pcall(fn)
    for k in pairs(fields) do row[k] = keep[k] end
    assert(ok, r)
    return r
end

-- Reads the hits of unit netID's casts (the victims' ids, in order) over some ticks.
function hitsBy(mgr, netID, ids, frames)
    local hit = {}
    for f = 1, frames do
        tick(mgr, 0.1)
        for _, id in ipairs(ids) do
            for _, e in ipairs(popEvents(id)) do
                if e.id == EV.BE_HIT and e[2] == netID then hit[#hit + 1] = e[3] end
            end
        end
    end
    return hit
end

-- Skill 9004's stage (type 4) set to bounce twice within 5 of the unit it hits: one cast at one of
-- two enemies (hero units, filter 512, which the bounce's search takes) hits three times.
function bounces()
    local row = CSCGameDB.GetInstance():GetSkillStageDesc(900401)
    return withRow(row, { stage_param2 = 2, stage_param3 = 5 }, function()
        local mgr = newBattle(41, 1)
        local u = addUnit(mgr, 411, 1, 0, 0, 202)
        addUnit(mgr, 412, 2, 1.5, 0, 102, 520)
        addUnit(mgr, 413, 2, 1.5, 1, 102, 520)
        for id = 412, 413 do units[id].attrs[A.ATK] = 0 end
        u.SkillInstPool:BeginSkillLua(9004, 412, 1.5, 0)
        local hit = hitsBy(mgr, 411, { 411, 412, 413 }, 50)
        Mgr.DestroyInst(41, 0)
        return table.concat(hit, ",")
    end)
end

-- Skill 1007's stage set to hit every unit of the ally filter (2048) within 5 of its target, cast
-- at the enemy 423: the ids of the units it hits, sorted.
function allyStage()
    local row = CSCGameDB.GetInstance():GetSkillStageDesc(100701)
    return withRow(row, { range_type = 1, range_param1 = 5, target_filter = 2048 + 8 + 4, target_count = 0 }, function()
        local mgr = newBattle(42, 1)
        local u = addUnit(mgr, 421, 1, 0, 0, 202)
        addUnit(mgr, 422, 1, 0, 1, 202)
        addUnit(mgr, 423, 2, 1.5, 0, 102)
        units[423].attrs[A.ATK] = 0
        u.SkillInstPool:BeginSkillLua(1007, 423, 1.5, 0)
        local hit = hitsBy(mgr, 421, { 421, 422, 423 }, 10)
        Mgr.DestroyInst(42, 0)
        table.sort(hit)
        return table.concat(hit, ",")
    end)
end

-- A special state whose caster is the spell field of unit 103's skill: its buff (state 1901,
-- buff 2001) on the enemy, right away, 0.5 s later and once its 1 s ran out.
function fieldCaster()
    aiCalls, aiAnswer = {}, true
    local mgr = newBattle(43, 1)
    local u = addUnit(mgr, 431, 1, 0, 0, 103)
    local e = addUnit(mgr, 432, 2, 1.5, 0, 102)
    units[432].attrs[A.ATK] = 0
    local sf
    for f = 1, 30 do
        tick(mgr, 0.1)
        for _, ev in ipairs(popEvents(431)) do
            if ev.id == 212 then
                LuaSafePinTB.Pin(1, { 0 }); LuaSafePinTB.Pin(10, { 0 }); LuaSafePinTB.Pin(6, { 0 })
                u.SummonCtrl:SpellFieldPinTableFromLua(ev[4], 900)
                sf = mgr.SpellFieldMgr:GetSpellField(ev[4])
            end
        end
        if sf then break end
    end
    e.StateCtrl:TriggerSpecialState(1901, 1, sf, 1, 7)
    local r = { had = e.BuffCtrl:HasBuff(2001) }
    for f = 1, 5 do tick(mgr, 0.1) end
    r.still = e.BuffCtrl:HasBuff(2001)
    for f = 1, 10 do tick(mgr, 0.1) end
    r.after = e.BuffCtrl:HasBuff(2001)
    Mgr.DestroyInst(43, 0)
    return r
end

-- Unit 108's tree (510) with its first node (511) made the given one: the tree's next node asks
-- Lua (node 512) only if that one succeeds; and where the unit is 1 s later.
function aiNode(team, type, nodeID, param1)
    local row = CSCGameDB.GetInstance():GetAIBehaviorTreeDesc(511)
    return withRow(row, { type = type, node_id = nodeID, param1 = param1 or 0 }, function()
        aiCalls, aiAnswer = {}, true
        local mgr = newBattle(44, 1)
        local u = addUnit(mgr, 441, team, 0, 0, 108)
        for f = 1, 10 do tick(mgr, 0.1) end
        local r = { call = aiCalls[1], x = u:GetCurPosX() }
        Mgr.DestroyInst(44, 0)
        return r
    end)
end

-- Two opposing units walk at each other, fight, one dies and Lua removes it.
function runBattle()
    local r = { hits = {}, casts7 = {}, buffAdded = -1, buffGone = -1, dead = -1 }
    local mgr = newBattle(1, 42)
    addUnit(mgr, 7, 1, 0, 0, 101)
    addUnit(mgr, 8, 2, 10, 0, 102)
    r.count0 = mgr:GetUnitCount()
    out("units " .. r.count0)
    local t = 0
    for f = 1, 80 do
        tick(mgr, 0.1)
        t = f / 10
        if f % 5 == 0 and #r.casts7 == 0 then
            local a, b = mgr:GetUnitByID(7), mgr:GetUnitByID(8)
            out(string.format("t=%.1f 7 at x=%.2f targets %d; 8 at x=%.2f targets %d", t, a:GetCurPosX(), a:GetCurtargetID(),
                b:GetCurPosX(), b:GetCurtargetID()))
        end
        for _, id in ipairs({ 7, 8 }) do
            local u = mgr:GetUnitByID(id)
            if u ~= nil then
                for _, e in ipairs(popEvents(id)) do
                    if e.id == EV.ATTACK then
                        out(string.format("t=%.1f %d at x=%.2f casts skill %d on %d", t, id, u:GetCurPosX(), e[2], e[1]))
                        if id == 7 then r.casts7[#r.casts7 + 1] = t end
                        r["target" .. id] = e[1]
                        r["castX" .. id] = u:GetCurPosX()
                    elseif e.id == EV.BE_HIT then
                        local victim = mgr:GetUnitByID(e[3]) -- nil once Lua removed it
                        out(string.format("t=%.1f %d hits %d for %d, hp %s", t, e[2], e[3], e[1], victim and victim:GetUnitAttr(A.HP) or "-"))
                        r.hits[#r.hits + 1] = e[1]
                    elseif e.id == EV.UNITDEAD then
                        out(string.format("t=%.1f %d dies (killer %d), removed", t, id, e[2]))
                        r.dead = id
                        mgr:RemoveUnit(id)
                    end
                end
            end
        end
        local b = mgr:GetUnitByID(8)
        local has = b.BuffCtrl:HasBuff(2001)
        if has and r.buffAdded < 0 then
            r.buffAdded = t
            out(string.format("t=%.1f buff 2001 on 8, layer %d", t, b.BuffCtrl:GetBuffLayer(2001)))
        elseif not has and r.buffAdded >= 0 and r.buffGone < 0 then
            r.buffGone = t
            out(string.format("t=%.1f buff 2001 expired on 8, hp %d", t, b:GetUnitAttr(A.HP)))
        end
    end
    r.count1 = mgr:GetUnitCount()
    r.hp8 = mgr:GetUnitByID(8):GetUnitAttr(A.HP)
    out("units " .. r.count1 .. ", hp of 8 " .. r.hp8)
    Mgr.DestroyInst(1, 0)
    return r
end

-- Grid mode: units on board 1 jump to a cell in range, then a bullet flies to the enemy and hits.
function runGrid(seed, quiet)
    local r = { jumps = 0, hits = 0, jumpT = {} }
    local say = quiet and function() end or out
    LuaUtil.SetCurrentRaceIDAndGameType(2, 1)
    local mgr = newBattle(2, seed)
    CSU1CS.CSCLog.s_OpenCSLog = true
    mgr.csLog:SetLogLevel(1)
    mgr.csLog:OpenLog(1)
    misc[10] = 3 -- battle state 3: the wave fights
    local a = addUnit(mgr, 21, 1, 0, 2, 201)
    local b = addUnit(mgr, 22, 2, 14, 2, 202)
    for id, u in pairs({ [21] = a, [22] = b }) do
        u.chessBoardIdx = 1
        units[id].attrs[75] = 6 -- attack range on the board
        units[id].attrs[A.RANGE] = 6
    end
    for f = 1, 40 do
        tick(mgr, 0.1)
        local t = f / 10
        for _, id in ipairs({ 21, 22 }) do
            for _, e in ipairs(popEvents(id)) do
                if e.id == 107 then
                    r.jumps = r.jumps + 1
                    r.jumpT[#r.jumpT + 1] = t
                    r.jumpTo = BattleLogicUtil.GetUnitGGGMoveTargetPos(id)
                    say(string.format("t=%.1f %d jumps from x=%.1f to cell at x=%.1f", t, id, mgr:GetUnitByID(id):GetCurPosX(), r.jumpTo.x))
                elseif e.id == EV.BE_HIT then
                    r.hits = r.hits + 1
                    say(string.format("t=%.1f bullet of %d hits %d for %d", t, e[2], e[3], e[1]))
                end
            end
        end
    end
    r.x21 = a:GetCurPosX()
    r.md5 = mgr.csLog:GetLogMD5()
    mgr.csLog:CloseLog()
    CSU1CS.CSCLog.s_OpenCSLog = false
    Mgr.DestroyInst(2, 0)
    LuaUtil.SetCurrentRaceIDAndGameType(0, 0)
    return r
end

-- A single-target bullet (stage 200101) flying at two enemies side by side: the hits of each frame.
function gridPair()
    LuaUtil.SetCurrentRaceIDAndGameType(18, 1)
    local mgr = newBattle(18, 7)
    misc[10] = 3
    local hits = {}
    for id, x in pairs({ [21] = 9, [22] = 14, [23] = 14 }) do
        addUnit(mgr, id, id == 21 and 1 or 2, x, id == 23 and 2.4 or 2, 200 + (id == 21 and 1 or 2)).chessBoardIdx = 1
        units[id].attrs[75] = 6
        units[id].attrs[A.RANGE] = 6
    end
    for f = 1, 20 do
        tick(mgr, 0.1)
        for _, e in ipairs(popEvents(21)) do
            if e.id == EV.BE_HIT then hits[f] = (hits[f] or 0) + 1 end
        end
    end
    Mgr.DestroyInst(18, 0)
    LuaUtil.SetCurrentRaceIDAndGameType(0, 0)
    local list = {}
    for f, n in pairs(hits) do list[#list + 1] = n end
    return table.concat(list, ",")
end

-- Team-1 unit 271 waits unplaced (position state 0) until Lua places it (state 2) at 1.5 s: where
-- it stood and how many events it queued by then, and when it first cast. Grid mode holds it.
function gridHold(grid)
    LuaUtil.SetCurrentRaceIDAndGameType(27, grid and 1 or 0)
    local mgr = newBattle(27, 1)
    misc[10] = 3
    local a, b = addUnit(mgr, 271, 1, 0, 2, 201), addUnit(mgr, 272, 2, 8, 2, 202)
    for id, u in pairs({ [271] = a, [272] = b }) do
        if grid then u.chessBoardIdx = 1 end
        units[id].attrs[75] = 6
        units[id].attrs[A.RANGE] = 6
    end
    units[271].posStates[1] = 0
    local r = { events = 0 }
    for f = 1, 30 do
        if f == 16 then r.x, units[271].posStates[1] = a:GetCurPosX(), 2 end
        tick(mgr, 0.1)
        for _, e in ipairs(popEvents(271)) do
            if f < 16 then r.events = r.events + 1 end
            if e.id == EV.ATTACK and not r.cast then r.cast = f / 10 end
        end
    end
    out(string.format("%s mode, team 1 unplaced for 1.5 s: at x=%.1f, %d events; first cast at t=%.1f", grid and "grid" or "normal",
        r.x, r.events, r.cast))
    Mgr.DestroyInst(27, 0)
    LuaUtil.SetCurrentRaceIDAndGameType(0, 0)
    return r
end

-- Registry: one manager per race id; units live after the born delay; fronts; removal; teardown.
function registry()
    local r = {}
    local mgr = newBattle(3, 1)
    r.same = Mgr.CreateInst(3, 99, 0, nil, 1) == mgr
    local u = addUnit(mgr, 31, 1, 10, 0, 101)
    r.dup = mgr:AddUnit(31, 1, 0, 0, 3, 0.5, 0.5, 2, 10, false, 1, 12, 8, true, false, false, 0, 0, 1, 101, 2, 1, 1) == u
    addUnit(mgr, 32, 1, 60, 0, 101)
    r.count = mgr:GetUnitCount()
    mgr:RemoveUnit(32)
    r.countAfter = mgr:GetUnitCount()
    r.gone = mgr:GetUnitByID(32) == nil
    Mgr.DestroyInst(3, 0)
    r.destroyed = Mgr.GetInst(3) == nil
    return r
end

-- Team fronts: the live unit of a team nearest the enemy base (team 1's at x = 100); a unit that
-- Lua marks dead (slot 25 of its static info) no longer counts.
function fronts()
    local mgr = newBattle(17, 1)
    addUnit(mgr, 171, 1, 10, 0, 101)
    local u = addUnit(mgr, 172, 1, 60, 0, 101)
    mgr:UpdateUnits(0.1)
    local r = { first = mgr:GetTeamFrontUnit(1, 0):GetNetID() }
    u:SetVal(25, 1)
    mgr:UpdateUnits(0.1)
    r.second = mgr:GetTeamFrontUnit(1, 0):GetNetID()
    Mgr.DestroyInst(17, 0)
    return r
end

-- Movement: straight to a point at the unit's speed, then along a path around a wall (map mapIdx).
function movement(mapIdx)
    local r = { xs = {}, maxY = 0 }
    local mgr = newBattle(4, 1, mapIdx)
    local u = addUnit(mgr, 41, 1, 5, 10, 101)
    u.Movement:MoveToPos(CSPoint2D.New(10, 10))
    for i = 1, 5 do
        mgr:UpdateUnits(0.5)
        r.xs[i] = u:GetCurPosX()
    end
    r.mode = u:GetUnitMoveMode(0)
    -- an enemy behind the wall: the AI walks the unit to it along the path finder's way round
    u.Movement:StopAtPosition(CSPoint2D.New(5, 10))
    addUnit(mgr, 42, 2, 15, 10, 102)
    units[42].attrs[A.SPEED] = 0
    units[42].attrs[A.ATK] = 0
    for i = 1, 80 do
        tick(mgr, 0.1)
        r.maxY = math.max(r.maxY, math.abs(u:GetCurPosY() - 10))
    end
    r.x, r.y = u:GetCurPosX(), u:GetCurPosY()
    Mgr.DestroyInst(4, 0)
    return r
end

-- Circling a centre at 90 degrees a second.
function circle()
    local mgr = newBattle(15, 1)
    local u = addUnit(mgr, 151, 1, 5, 0, 101)
    u.Movement:MoveByCircle(CSPoint2D.New(0, 0), 90)
    mgr:UpdateUnits(2)
    local x, y = u:GetCurPosX(), u:GetCurPosY()
    Mgr.DestroyInst(15, 0)
    return x, y
end

-- The unit's own setters: a teleport to (30, -8); then, set circling its own place at no speed,
-- it is given the centre (20, -8) at 90 degrees a second: half a turn in 2 s.
function teleportCircle()
    local mgr = newBattle(25, 1)
    local u = addUnit(mgr, 251, 1, 5, 0, 101)
    u.Movement:TeleportToPos(30, -8)
    mgr:UpdateUnits(0.1)
    local r = { tx = u:GetCurPosX(), ty = u:GetCurPosY() }
    u.Movement:MoveByCircle(CSPoint2D.New(30, -8), 0)
    u:SetCircleMoverInfos(20, -8, 90)
    mgr:UpdateUnits(2)
    r.cx, r.cy = u:GetCurPosX(), u:GetCurPosY()
    out(string.format("teleported to (%g, %g); 2 s round (20, -8) later at (%g, %g)", r.tx, r.ty, r.cx, r.cy))
    Mgr.DestroyInst(25, 0)
    return r
end

-- Two allied army units (unit filter 4) walking side by side 0.3 apart are pushed to their radii's sum.
function collide()
    local mgr = newBattle(17, 1)
    local a, b = addUnit(mgr, 171, 1, 0, 0, 101, 4), addUnit(mgr, 172, 1, 0, 0.3, 101, 4)
    a.Movement:MoveToPos(CSPoint2D.New(10, 0))
    b.Movement:MoveToPos(CSPoint2D.New(10, 0.3))
    mgr:UpdateUnits(0.1)
    local d = math.abs(b:GetCurPosY() - a:GetCurPosY())
    Mgr.DestroyInst(17, 0)
    return d
end

-- Target choice: the nearest enemy in vision, never an ally or an enemy out of vision.
function targets()
    local mgr = newBattle(5, 1)
    addUnit(mgr, 51, 1, 0, 0, 101)
    addUnit(mgr, 52, 1, 1, 0, 101)
    addUnit(mgr, 53, 2, 8, 0, 102)
    addUnit(mgr, 54, 2, 3, 0, 102)
    addUnit(mgr, 55, 2, 30, 0, 102)
    mgr:UpdateUnits(0.1)
    local r = { first = mgr:UnitReselectTarget(51) }
    mgr:RemoveUnit(54)
    mgr:UpdateUnits(0.1)
    r.second = mgr:UnitReselectTarget(51)
    Mgr.DestroyInst(5, 0)
    return r
end

-- Random skills: skill 1006 casts as 1007 (skill_random.csv, 100 %), whose stage hits twice as hard.
function randomSkill()
    local mgr = newBattle(16, 1)
    addUnit(mgr, 161, 1, 0, 0, 106)
    addUnit(mgr, 162, 2, 1.5, 0, 102)
    units[162].attrs[A.ATK] = 0
    local r = {}
    for f = 1, 10 do
        tick(mgr, 0.1)
        for _, e in ipairs(popEvents(161)) do
            if e.id == EV.ATTACK then r.skill = e[2] elseif e.id == EV.BE_HIT then r.dmg = e[1] end
        end
    end
    Mgr.DestroyInst(16, 0)
    return r
end

-- Skill 1008's stage has effect 32 (commander skill proc): Lua gets the proc event with the
-- stage's seed and the casting skill.
function commanderProc()
    local mgr = newBattle(19, 1)
    addUnit(mgr, 191, 1, 0, 0, 107)
    addUnit(mgr, 192, 2, 1.5, 0, 102)
    units[192].attrs[A.ATK] = 0
    local r
    for f = 1, 10 do
        tick(mgr, 0.1)
        for _, e in ipairs(popEvents(191)) do
            if e.id == 218 or e.id == 219 then r = e.id .. ":" .. e[1] .. "," .. e[2] .. "," .. e[3] end
        end
    end
    Mgr.DestroyInst(19, 0)
    return r
end

-- Rules of the damage formula: defence, shield (attr 7 on, attr 3 the amount), life steal (state 9,
-- attr 94), critical hits (attr 8: chance cri / (800 + 2.5 cri), double damage, flagged in the hit
-- event).
function damage(shield, absorb, cri)
    local mgr = newBattle(6, 1)
    addUnit(mgr, 61, 1, 0, 0, 101)
    local b = addUnit(mgr, 62, 2, 1.5, 0, 102)
    local a = units[61].attrs
    a[A.HP] = 500
    if shield > 0 then units[62].attrs[A.SHIELD] = 1; units[62].attrs[3] = shield end
    if absorb > 0 then mgr:GetUnitByID(61).StateCtrl:SetSimpleState(9); a[A.ABSORB] = absorb end
    if cri then units[61].attrs[A.CRI] = cri; units[62].attrs[A.CRI] = cri end
    local r = { hits = {}, cris = {} }
    for f = 1, 30 do
        tick(mgr, 0.1)
        for _, e in ipairs(popEvents(61)) do
            if e.id == EV.BE_HIT and r.dmg == nil then r.dmg = e[1]; r.hp = a[A.HP]; r.shieldLeft = units[62].attrs[3] end
            if e.id == EV.BE_HIT then r.hits[#r.hits + 1] = e[1]; r.cris[#r.cris + 1] = e[7] end
        end
    end
    Mgr.DestroyInst(6, 0)
    return r
end

-- The same hits with the stage's armour modifier mod (scaled by 1e4) on the target's armour type 8.
import "CSArmorEffectMod"
function armouredDamage(mod)
    local m = CSArmorEffectMod.New()
    m.t, m.v = 8, mod
    return withRow(CSCGameDB.GetInstance():GetSkillStageDesc(100101), { armor_eff_mods = { m } }, function() return damage(0, 0) end)
end

-- A hit of 100 on unit 262, which has 100 HP and reflects 50 (attr 90) while its shield flag
-- (attr 7) is on; the unit made invincible by message 58, or immortal (simple state 2). With
-- hpAttacker, the attacker starts at that HP and 262 does not attack back (AI forbidden, simple
-- state 16): the deaths raised for the attacker, and whether its die message came (attr 237, set
-- to 1 here, is cleared by it).
function guards(msg, state, shieldFlag, hpAttacker)
    local mgr = newBattle(26, 1)
    addUnit(mgr, 261, 1, 0, 0, 102)
    local b = addUnit(mgr, 262, 2, 1.5, 0, 102)
    local t = units[262].attrs
    t[A.HP], t[A.ATK], t[90], t[A.SHIELD] = 100, 0, 50, shieldFlag or 0
    if msg then b:SendMsg(msg, nil) end
    if state then b.StateCtrl:SetSimpleState(state) end
    if hpAttacker then units[261].attrs[A.HP], units[261].attrs[237] = hpAttacker, 1; b.StateCtrl:SetSimpleState(16) end
    local deaths = 0
    for f = 1, 10 do
        tick(mgr, 0.1)
        for _, e in ipairs(popEvents(261)) do
            if e.id == EV.UNITDEAD then deaths = deaths + 1 end
        end
    end
    local r = { hp = t[A.HP], hpAttacker = units[261].attrs[A.HP], deaths = deaths, dieMsg = units[261].attrs[237] == 0 }
    out(string.format("guards msg %s state %s shield flag %s: hp %d, attacker's hp %d", msg, state, shieldFlag, r.hp, r.hpAttacker))
    Mgr.DestroyInst(26, 0)
    return r
end

-- Buffs from Lua: layers stack up to max_layer, the buff expires after its time and is removed.
function buffs()
    local mgr = newBattle(7, 1)
    local u = addUnit(mgr, 71, 1, 0, 0, 101)
    local r = {}
    u.BuffCtrl:AddBuffLua(2002, 1, 1, 0, 0, 0, 0, 0)
    u.BuffCtrl:AddBuffLua(2002, 1, 1, 0, 0, 0, 0, 0)
    r.layer = u.BuffCtrl:GetBuffLayer(2002)
    r.hp = units[71].attrs[A.HP]
    for i = 1, 9 do mgr:UpdateUnitsBuff(0.1) end
    r.before = u.BuffCtrl:HasBuff(2002)
    for i = 1, 3 do mgr:UpdateUnitsBuff(0.1) end
    r.after = u.BuffCtrl:HasBuff(2002)
    r.hpAfter = units[71].attrs[A.HP]
    -- buff 2003 hits (100) once the caster has mana (attr 70), and only once; its hit event's
    -- buff flag
    units[71].attrs[70] = 1
    popEvents(71)
    u.BuffCtrl:AddBuffLua(2003, 1, 1, 0, 0, 0, 0, 0)
    for i = 1, 5 do mgr:UpdateUnitsBuff(0.1) end
    r.hpMana = units[71].attrs[A.HP]
    for _, e in ipairs(popEvents(71)) do
        if e.id == EV.BE_HIT then r.hitIsBuff = e[4] end
    end
    Mgr.DestroyInst(7, 0)
    return r
end

-- Attributes and states: a derived attribute from its base and percent, simple states as counters.
function attrs()
    local C = CSU1CS.CSAttrContainer
    local mgr = newBattle(8, 1)
    local u = addUnit(mgr, 81, 1, 0, 0, 101)
    C.DictCalcGroupSet(4, 204, 104)
    C.DictAttr2BaseSet(204, 4)
    C.DictAttr2BaseSet(104, 4)
    u.AttrContainer:SetVal(204, 1000)
    u.AttrContainer:SetVal(104, 2000)
    local r = { maxhp = u.AttrContainer:GetVal(4) }
    C.DictResetAll()
    u.StateCtrl:SetSimpleState(3)
    u.StateCtrl:SetSimpleState(3)
    u.StateCtrl:RemoveSimpleState(3, false)
    r.still = u.StateCtrl:HasSimpleState(3)
    u.StateCtrl:RemoveSimpleState(3, false)
    r.gone = not u.StateCtrl:HasSimpleState(3)
    u.StateCtrl:TriggerSpecialState(2, 0.5, u, 1, 7)
    r.special = units[81].special[2]
    mgr:UpdateUnits(1)
    r.specialAfter = units[81].special[2]
    Mgr.DestroyInst(8, 0)
    return r
end

-- AI tree 500: a Lua-answered condition, then cast; the skill summons a spell field that Lua binds.
function aiField(answer)
    aiCalls, aiAnswer = {}, answer
    local mgr = newBattle(9, 1)
    local u = addUnit(mgr, 91, 1, 0, 0, 103)
    addUnit(mgr, 92, 2, 1.5, 0, 102)
    units[92].attrs[A.ATK] = 0
    local r = { active = {} }
    for f = 1, 30 do
        tick(mgr, 0.1)
        for _, e in ipairs(popEvents(91)) do
            if e.id == 212 then -- a spell field was spawned: Lua gives it its tables and a net id
                r.field = e[4]
                LuaSafePinTB.Pin(1, { 0 }); LuaSafePinTB.Pin(10, { 0 }); LuaSafePinTB.Pin(6, { 0 })
                u.SummonCtrl:SpellFieldPinTableFromLua(r.field, 900)
            end
        end
        local sf = r.field and mgr.SpellFieldMgr:GetSpellField(r.field)
        r.active[f] = sf ~= nil and sf.isActive
        r.team = r.team or sf and sf.TeamIdx
    end
    r.calls = #aiCalls
    r.call = aiCalls[1]
    Mgr.DestroyInst(9, 0)
    return r
end

-- Unit 108's tree asks Lua (node 512) only once a target move position is set (node 511).
function targetMovePos()
    aiCalls, aiAnswer = {}, true
    local mgr = newBattle(20, 1)
    local u = addUnit(mgr, 201, 1, 0, 0, 108)
    for f = 1, 5 do tick(mgr, 0.1) end
    local before = #aiCalls
    u.Movement:SetTargetMovePos(CSPoint2D.New(5, 5))
    for f = 1, 5 do tick(mgr, 0.1) end
    Mgr.DestroyInst(20, 0)
    return before, aiCalls[1]
end

-- Random aims. Skill 1009 aims at a random point within 3 of (0, 0) (targeting method 34, mode 1):
-- the farthest of its casts' points. Skill 1010 casts at a random enemy in range (method 32): how
-- many of the two it picked.
function randomPoints(resID)
    local mgr = newBattle(21, 1)
    addUnit(mgr, 211, 1, 0, 0, resID)
    units[211].attrs[75] = 2 -- the attack range method 32 searches
    addUnit(mgr, 212, 2, 1.5, 0.5, 102)
    addUnit(mgr, 213, 2, 1.5, -0.5, 102)
    local far, casts, picked = 0, 0, {}
    for f = 1, 300 do
        for id = 212, 213 do units[id].attrs[A.ATK] = 0; units[id].attrs[A.HP] = 1000 end
        tick(mgr, 0.1)
        for _, e in ipairs(popEvents(211)) do
            if e.id == EV.ATTACK then
                casts = casts + 1
                far = math.max(far, math.sqrt(e[4] ^ 2 + e[5] ^ 2))
                picked[e[1]] = true
            end
        end
    end
    Mgr.DestroyInst(21, 0)
    local n = 0
    for _ in pairs(picked) do n = n + 1 end
    return casts, far, n
end

-- Skill 1011 aims 1 ahead of its target along the target's facing and 1 to its side (targeting
-- method 19); the target walks down from (0, 8): the aim's offset from it.
function autoOffset()
    local mgr = newBattle(22, 1)
    addUnit(mgr, 221, 1, 0, 0, 111)
    addUnit(mgr, 222, 2, 0, 8, 102)
    units[221].attrs[A.SPEED] = 0
    units[222].attrs[A.ATK] = 0
    local dx, dy
    for f = 1, 40 do
        tick(mgr, 0.1)
        for _, e in ipairs(popEvents(221)) do
            if e.id == EV.ATTACK and not dx then
                local t = mgr:GetUnitByID(e[1])
                dx, dy = e[4] - t:GetCurPosX(), e[5] - t:GetCurPosY()
            end
        end
    end
    Mgr.DestroyInst(22, 0)
    return dx, dy
end

-- Eleven casts of skill 1012, whose stage waits 100 s: how many started (ten slots).
function busySlots()
    local mgr = newBattle(23, 1)
    local u = addUnit(mgr, 231, 1, 0, 0, 101)
    addUnit(mgr, 232, 2, 1.5, 0, 102)
    local started = 0
    for i = 1, 11 do u.SkillInstPool:BeginSkillLua(1012, 232, 1.5, 0) end
    for _, e in ipairs(popEvents(231)) do
        if e.id == EV.ATTACK then started = started + 1 end
    end
    Mgr.DestroyInst(23, 0)
    return started
end

-- Skill 1013 (every 6 s) takes the enemy its casts marked least (method 27) and marks its target
-- with 5: the targets of its first two casts.
function markedTargets()
    local mgr = newBattle(24, 1)
    addUnit(mgr, 241, 1, 0, 0, 113)
    addUnit(mgr, 242, 2, 1.5, 0, 102)
    addUnit(mgr, 243, 2, 0, 2.5, 102)
    local picked = {}
    for f = 1, 80 do
        for id = 241, 243 do units[id].attrs[A.SPEED] = 0; units[id].attrs[A.ATK] = 0 end
        tick(mgr, 0.1)
        for _, e in ipairs(popEvents(241)) do
            if e.id == EV.ATTACK then picked[#picked + 1] = e[1] end
        end
    end
    Mgr.DestroyInst(24, 0)
    return picked[1], picked[2]
end

-- Multi-target picking (skill effect 35): the hit enemy ranks the units round it by the stage's
-- sort type (0: as found, 1: most HP lost); Lua reads the ids back.
function multTargets(resID)
    local mgr = newBattle(10, 1)
    addUnit(mgr, 101, 1, 0, 0, resID)
    addUnit(mgr, 102, 1, -1, 1, 101)
    addUnit(mgr, 103, 1, -1, -1, 101)
    local e = addUnit(mgr, 104, 2, 1.5, 0, 102)
    for id, hp in pairs({ [101] = 900, [102] = 400, [103] = 1000 }) do
        units[id].attrs[A.HP] = hp
        units[id].attrs[A.MAXHP] = 1000
    end
    units[104].attrs[A.ATK] = 0
    for f = 1, 10 do tick(mgr, 0.1) end
    local ids = {}
    for _, id in ipairs(e:GetMultTargetLogicMultiTarget()) do ids[#ids + 1] = id end
    Mgr.DestroyInst(10, 0)
    return ids
end

-- Battle checks: results Lua recorded for indexes are compared with the ones the run reports.
function infoCheck()
    local c = CSU1CS.CSCInfoChecker.New()
    c:SetCheckMode(1, 1)
    c:AddCheckInfoResOne(2, "hp 900")
    c:CheckInfo("hp 1000")
    c:CheckInfo("hp 800")
    local d = c:PopCheckInfo()
    return { err = c:GetCheckError(), idx = d.checkIdx, s = d.checkString, left = c:GetCheckInfoListCount() }
end

-- The view's queries (BattleLogicUtil) in the normal mode; an unknown id reads as the origin.
function viewQueries()
    LuaUtil.SetCurrentRaceIDAndGameType(12, 0)
    local mgr = newBattle(12, 1)
    addUnit(mgr, 121, 1, 2, 3, 101)
    local p, q = BattleLogicUtil.GetUnitCurPos(121), BattleLogicUtil.GetUnitCurPos(999)
    local r = { x = p.x, y = p.y, hp = BattleLogicUtil.GetUnitAttr(121, A.HP), team = BattleLogicUtil.GetUnitTeamIdx(121),
                grid = BattleLogicUtil.CurIsGGGBattle(), nx = q.x, ny = q.y }
    Mgr.DestroyInst(12, 0)
    LuaUtil.SetCurrentRaceIDAndGameType(0, 0)
    return r
end

-- Wrong ids: the documented empty results, and a Lua error (not a crash) for a call on nil.
function wrongIds()
    local mgr = newBattle(11, 1)
    local r = { unit = mgr:GetUnitByID(999) == nil, target = mgr:UnitReselectTarget(999), mult = mgr:UnitGetMultTargets(999) == nil }
    mgr:SetUnitAITarget(999, 998, 1)
    mgr:RemoveUnit(999)
    r.count = mgr:GetUnitCount()
    r.ok, r.err = pcall(function() return mgr:GetUnitByID(999):GetCurPosX() end)
    r.ok2, r.err2 = pcall(function() return mgr:AddUnit(5) end)
    Mgr.DestroyInst(11, 0)
    return r
end

function U1Main()
    battle = runBattle()
    grid = runGrid(7)
    out("allies walking 0.3 apart are pushed to " .. collide())
    teleportCircle()
    guards(58); guards(nil, 2); guards(); guards(nil, nil, 1)
    gridHold(true); gridHold(false)
    checkLog(os.getenv("TMPDIR") or "/tmp")
    local w = wrongIds()
    out("unit 999: " .. tostring(w.unit and "none") .. "; a call on it: " .. w.err)
end

function U1MainUpdate(dt, fps) end
function U1MainUpdateThread(dt) end
function U1MainAppPause() end
function U1MainAppResume() end
function U1MainAppQuit() end
function U1OnAndroidMessage(msg) end

-- A battle logged to a file in check mode, with a wrong expected result for its 3rd line: the error is reported
-- at that record, each line is queued, and the file's MD5 is the log's own.
function checkLog(dir)
    local mgr = newBattle(30, 42)
    local log = mgr.csLog
    CSU1CS.CSCLog.s_OpenCSLog = true
    log:SetLogLevel(1)
    log:SetConf(dir)
    log.logFileName = "check"
    log:SetCheckMode(1, 1)
    log:AddCheckInfoResOne(3, "UpdateUnitsTargetLogic 7 999")
    log:OpenLog(1)
    addUnit(mgr, 7, 1, 0, 0, 101)
    addUnit(mgr, 8, 2, 10, 0, 102)
    tick(mgr, 0.1)
    log:CloseLog()
    CSU1CS.CSCLog.s_OpenCSLog = false
    local r = { err = log:GetCheckError(), queued = log:GetCheckInfoListCount(), md5 = log:GetLogMD5(),
                fileMD5 = CSU1CS.CSLuaUtil.GetFileMD5(dir .. "/check_1.log") }
    Mgr.DestroyInst(30, 0)
    out(string.format("%s; %d records queued; log md5 %s, file md5 %s", r.err, r.queued, r.md5, r.fileMD5))
    return r
end

-- Skill 1014 fires on trigger event 4, which each cast it makes raises again: the casts of one
-- event 4, or of one AI request for it (its 5 s cooldown is set before the cast's own event).
function chainTrigger(byAI)
    local mgr = newBattle(31, 1)
    local u = addUnit(mgr, 311, 1, 0, 0, 114)
    addUnit(mgr, 312, 2, 1.5, 0, 102)
    mgr:UnitReselectTarget(311)
    if byAI then u.SkillInstPool:NoticeTriggerAISkill(1014) else u.SkillInstPool:NoticeTriggerSkill(4) end
    local casts = 0
    for _, e in ipairs(popEvents(311)) do
        if e.id == EV.ATTACK and e[2] == 1014 then casts = casts + 1 end
    end
    Mgr.DestroyInst(31, 0)
    return casts
end

-- Skill 1014 limited to 2 triggers (trigger_count_limit, read as the unit is added): the casts of
-- four events 4, or of four AI requests for it, each once its 5 s cooldown has run out.
function triggerLimit(byAI)
    local mgr = newBattle(36, 1)
    local u = withRow(CSCGameDB.GetInstance():GetSkillSDesc(1014), { trigger_count_limit = 2 }, function() return addUnit(mgr, 361, 1, 0, 0, 114) end)
    addUnit(mgr, 362, 2, 1.5, 0, 102)
    mgr:UnitReselectTarget(361)
    local casts = 0
    for i = 1, 4 do
        if byAI then u.SkillInstPool:NoticeTriggerAISkill(1014) else u.SkillInstPool:NoticeTriggerSkill(4) end
        for _, e in ipairs(popEvents(361)) do
            if e.id == EV.ATTACK and e[2] == 1014 then casts = casts + 1 end
        end
        for f = 1, 12 do mgr:UpdateUnitsSkill(0.5) end
    end
    Mgr.DestroyInst(36, 0)
    return casts
end

-- Skill 1001 made to aim by anti-invisibility (targeting method 23, within 5): its caster's current
-- target, the nearer enemy 372, is made unselectable (simple state 21); no unit has
-- anti-invisibility. The target of one AI request for it, with or without a second enemy 373.
function antiVisible(other)
    local mgr = newBattle(37, 1)
    return withRow(CSCGameDB.GetInstance():GetSkillSDesc(1001), { targeting_method = 23, targeting_method_param1 = 5 }, function()
        local u = addUnit(mgr, 371, 1, 0, 0, 101)
        local g = addUnit(mgr, 372, 2, 1.2, 0, 102)
        if other then addUnit(mgr, 373, 2, 0, 1.5, 102) end
        mgr:UnitReselectTarget(371)
        g.StateCtrl:SetSimpleState(21)
        u.SkillInstPool:NoticeTriggerAISkill(1001)
        local target
        for _, e in ipairs(popEvents(371)) do
            if e.id == EV.ATTACK then target = e[1] end
        end
        Mgr.DestroyInst(37, 0)
        return target
    end)
end

-- Skill 1015 casts a 1 s spell field whose buff 2004 summons (effect 11, with HP) for its owner,
-- here the field, not a battle unit: the field lives its second and the unit count stays.
function fieldSummon()
    local mgr = newBattle(32, 1)
    local u = addUnit(mgr, 321, 1, 0, 0, 115)
    addUnit(mgr, 322, 2, 1.5, 0, 102)
    units[322].attrs[A.ATK] = 0
    local r = { active = {} }
    for f = 1, 30 do
        tick(mgr, 0.1)
        for _, e in ipairs(popEvents(321)) do
            if e.id == 212 and not r.field then
                r.field = e[4]
                LuaSafePinTB.Pin(1, { 0 }); LuaSafePinTB.Pin(10, { 0 }); LuaSafePinTB.Pin(6, { 0 })
                u.SummonCtrl:SpellFieldPinTableFromLua(r.field, 900)
            end
        end
        local sf = r.field and mgr.SpellFieldMgr:GetSpellField(r.field)
        r.active[f] = sf ~= nil and sf.isActive
    end
    r.count = mgr:GetUnitCount()
    Mgr.DestroyInst(32, 0)
    return r
end

import "CSCSkillSDesc"

-- Unit 351 (101) at full HP, its skill 1001 made its manual skill (read as it is added), and no
-- enemy: a second of ticks. The manager stays for the caller, who destroys it.
function manualSkill()
    local mgr = newBattle(35, 1)
    withRow(CSCGameDB.GetInstance():GetSkillSDesc(1001), { is_manual_skill = 1 }, function() addUnit(mgr, 351, 1, 0, 0, 101) end)
    for f = 1, 10 do tick(mgr, 0.1) end
end

-- Skill 1016 is a heal (skill type 2) that costs no mana, cast by a healer without mana on an ally
-- at 100 HP: its stage heals 100 after 0.3 s unless the channel broke first. The ally's HP at 1 s.
function manaFreeHeal()
    local mgr = newBattle(33, 1)
    local u = addUnit(mgr, 331, 1, 0, 0, 116)
    addUnit(mgr, 332, 1, 1, 0, 101)
    units[332].attrs[A.HP] = 100
    u.SkillInstPool:BeginSkillLua(1016, 332, 1, 0)
    for f = 1, 10 do mgr:UpdateUnitsSkill(0.1) end
    local hp = units[332].attrs[A.HP]
    Mgr.DestroyInst(33, 0)
    return hp
end

import "CSCBuffSDesc"

-- Skill 1007's stage made effect 77 (within 5 of its target, up to 5, friends too, air and ground;
-- spell fields if the last flag is set), cast once the spell field of unit 103's skill is up, its
-- buff 2001 marked as dissipating: whether the field is still there after.
function dissipate(fields)
    local db = CSCGameDB.GetInstance()
    return withRow(db:GetBuffSDesc(2001), { is_dissipated = 1 }, function()
        return withRow(db:GetSkillStageDesc(100701), { prepare_time = 0, effect_type = 77, effect_param1 = 5, effect_param2 = 5,
            effect_param3 = 1, effect_param4 = 2, effect_param5 = fields }, function()
            aiCalls, aiAnswer = {}, true
            local mgr = newBattle(34, 1)
            local u = addUnit(mgr, 341, 1, 0, 0, 103)
            addUnit(mgr, 342, 2, 1.5, 0, 102)
            units[342].attrs[A.ATK] = 0
            local id
            for f = 1, 30 do
                tick(mgr, 0.1)
                for _, e in ipairs(popEvents(341)) do
                    if e.id == 212 and not id then
                        id = e[4]
                        LuaSafePinTB.Pin(1, { 0 }); LuaSafePinTB.Pin(10, { 0 }); LuaSafePinTB.Pin(6, { 0 })
                        u.SummonCtrl:SpellFieldPinTableFromLua(id, 900)
                    end
                end
                if id then break end
            end
            tick(mgr, 0.1) -- the field takes its buff
            u.SkillInstPool:BeginSkillLua(1007, 342, 1.5, 0)
            local r = mgr.SpellFieldMgr:GetSpellField(id) ~= nil
            Mgr.DestroyInst(34, 0)
            return r
        end)
    end)
end

-- Effects driven through the game's Lua utilities. The test (EffectTests.cs) builds the prefabs and
-- scene objects that the game's art would hold and calls these functions with them.
import "LuaUtil"
import "LuaObjectUtil"
import "GSNonCombatUnitShadowCtrl"

log = {}
local function out(s)
    print(s)
    log[#log + 1] = s
end

function U1Main() out("effects: U1Main") end
function U1MainUpdate(dt, fps) if watch then watch() end end
function U1MainUpdateThread(dt) end
function U1MainAppPause() end
function U1MainAppResume() end
function U1MainAppQuit() end
function U1OnAndroidMessage(msg) end

-- Creates an effect by path and shows how long it plays and how long its trails linger.
function CreateEffect(path)
    local fx, id = LuaUtil.CreateEffect(path, 5, 0)
    return fx, id
end

function EffectTimes(fx, root)
    local len, delay = LuaUtil.ParticleSystemLength(root), LuaUtil.GetEfxDisapearDelay(fx)
    out(string.format("effect length %.2f disappear delay %.2f", len, delay))
    return len, delay
end

function SetTransparent(obj, value)
    LuaObjectUtil.SetObjTransparent(obj, value)
    out("transparent " .. value)
end

-- Adds the planar shadow to a non-combat unit standing at y, then takes it off.
function PlanarShadow(ctrl, y, on)
    if ctrl ~= nil then out("shadow init " .. tostring(ctrl:Init({x = 0, y = y, z = 0}))) end
    GSNonCombatUnitShadowCtrl.SetPlanarShadowState(on)
end

function MoveTo(obj, x, y, z)
    LuaUtil.GObjSetPosition(obj, x, y, z)
end

-- Moves obj by (dx, 0, dz) every frame for n frames.
function Walk(obj, dx, dz, n)
    watch = function()
        if n <= 0 then watch = nil return end
        n = n - 1
        local p = LuaUtil.GObjGetPosition(obj)
        LuaUtil.GObjSetPosition(obj, p.x + dx, p.y, p.z + dz)
    end
end

-- Asks for a game restart from Lua on the third frame; the fresh Lua state after the restart
-- records that it came from one.
import "LuaUtil"

updateCalls = 0
restarted = false

function U1Main()
    restarted = LuaUtil.IsGameRestart()
    print("U1Main restarted=" .. tostring(restarted))
end

function U1MainUpdate(dt, fps)
    updateCalls = updateCalls + 1
    print("U1MainUpdate " .. dt)
    if updateCalls == 3 and not restarted then
        LuaUtil.ApplicationRestart()
    end
end

function U1MainUpdateThread(dt) end
function U1MainAppPause() end
function U1MainAppResume() end
function U1MainAppQuit() print("U1MainAppQuit") end
function U1OnAndroidMessage(msg) end

-- Sets a crash word, then raises an error in the third update: the crash window logs a critical
-- error with the word and U1Main stops calling the update.
import "LuaUtil"

updateCalls = 0

function U1Main()
    LuaUtil.SetCrashWord("crash-word-7")
end

function U1MainUpdate(dt, fps)
    updateCalls = updateCalls + 1
    print("U1MainUpdate " .. updateCalls)
    if updateCalls == 3 then
        error("boom")
    end
end

function U1MainUpdateThread(dt) end
function U1MainAppPause() end
function U1MainAppResume() end
function U1MainAppQuit() end
function U1OnAndroidMessage(msg) end

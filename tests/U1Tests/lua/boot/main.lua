-- The test's own main script: counts the calls U1Main makes into Lua.
mainCalls = 0
updateCalls = 0
lastDt = 0
function U1Main() mainCalls = mainCalls + 1 end
function U1MainUpdate(dt, fps) updateCalls = updateCalls + 1; lastDt = dt end
function U1MainUpdateThread(dt) end
function U1MainAppPause() end
function U1MainAppResume() end
function U1MainAppQuit() end
function U1OnAndroidMessage(msg) end

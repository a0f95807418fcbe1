import "CSU1CS.CSGameObjMgr"
import "CSU1CS.CSBattleUnit"
import "LuaUtil"
import "LuaObjectUtil"
import "LuaUnitUtil"
import "BGObjectInstanceIDManager"
import "BGCUCompCache"
import "BGUUIDisplayController"
function U1Main() end
function U1MainUpdate(dt, fps) if mgrOn then BGObjectInstanceIDManager.GetInstance():OnUpdate(); BGObjectInstanceIDManager.GetInstance():OnLateUpdate() end end
function U1MainUpdateThread(dt) end
function U1MainAppPause() end
function U1MainAppResume() end
function U1MainAppQuit() end
function U1OnAndroidMessage(msg) end

-- The game's Lua entry points, called by LuaLifeCycle (C#).

function U1Main()
    print("U1Main")
end

function U1MainUpdate(dt, fps)
    print("U1MainUpdate " .. dt)
end

function U1MainUpdateThread(dt)
    print("U1MainUpdateThread " .. dt)
end

function U1MainAppPause()
    print("U1MainAppPause")
end

function U1MainAppResume()
    print("U1MainAppResume")
end

function U1MainAppQuit()
    print("U1MainAppQuit")
end

function U1OnAndroidMessage(msg)
    print("U1OnAndroidMessage " .. msg)
end

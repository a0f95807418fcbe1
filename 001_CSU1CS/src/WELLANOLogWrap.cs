/*
 * Registers the global Lua table WELLANOLog, whose functions forward straight to the static
 * WELLANOLog methods. Each callback first checks the Lua argument count, so Init takes none and
 * each of the four log levels takes exactly one message, read as a string from stack slot 1. None
 * of them pushes a result, which is why each returns 0. New raises an error instead of building
 * anything, and GetClassType hands Lua the System.Type.
 */
using System;
using LuaInterface;

/// <summary>
/// Lua binding for WELLANOLog: its methods.
/// </summary>
public class WELLANOLogWrap
{
	private static Type classType = typeof(WELLANOLog);

	public static void Register(IntPtr L)
	{
		// Lua names map to the callbacks below; the names are what scripts call, for example
		// WELLANOLog.LogErr(msg).
		LuaMethod[] methods = new LuaMethod[]
		{
			new LuaMethod("Init", Init),
			new LuaMethod("LogImpt", LogImpt),
			new LuaMethod("LogInfo", LogInfo),
			new LuaMethod("LogWarn", LogWarn),
			new LuaMethod("LogErr", LogErr),
			new LuaMethod("New", _CreateWELLANOLog),
			new LuaMethod("GetClassType", GetClassType),
		};

		LuaField[] fields = new LuaField[]
		{
		};

		LuaScriptMgr.RegisterLib(L, "WELLANOLog", typeof(WELLANOLog), methods, fields, typeof(object));
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int _CreateWELLANOLog(IntPtr L)
	{
		// luaL_error raises a Lua error in the calling script and does not return normally, so Lua
		// cannot construct the type through this binding.
		LuaDLL.luaL_error(L, "WELLANOLog class does not have a constructor function");
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetClassType(IntPtr L)
	{
		LuaScriptMgr.Push(L, classType);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int Init(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 0);
		WELLANOLog.Init();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int LogImpt(IntPtr L)
	{
		// A call with zero or two arguments fails here with a Lua error before anything is logged.
		LuaScriptMgr.CheckArgsCount(L, 1);
		string arg0 = LuaScriptMgr.GetLuaString(L, 1);
		WELLANOLog.LogImpt(arg0);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int LogInfo(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		string arg0 = LuaScriptMgr.GetLuaString(L, 1);
		WELLANOLog.LogInfo(arg0);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int LogWarn(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		string arg0 = LuaScriptMgr.GetLuaString(L, 1);
		WELLANOLog.LogWarn(arg0);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int LogErr(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		string arg0 = LuaScriptMgr.GetLuaString(L, 1);
		WELLANOLog.LogErr(arg0);
		return 0;
	}
}

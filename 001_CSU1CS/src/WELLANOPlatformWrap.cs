/*
 * Registers the static WELLANOPlatform queries as the Lua table WELLANOPlatform. Each callback
 * checks the argument count, calls the C# method and pushes its single result.
 * GetMachinePerformanceLevelByIndex is the only one that takes an argument. New raises an error,
 * so Lua uses the table's functions directly.
 */
using System;
using LuaInterface;

/// <summary>
/// Lua binding for WELLANOPlatform: its methods.
/// </summary>
public class WELLANOPlatformWrap
{
	private static Type classType = typeof(WELLANOPlatform);

	public static void Register(IntPtr L)
	{
		LuaMethod[] methods = new LuaMethod[]
		{
			new LuaMethod("GetPlatform", GetPlatform),
			new LuaMethod("GetSystemMemoryMB", GetSystemMemoryMB),
			new LuaMethod("GetAppUsedMemoryMB", GetAppUsedMemoryMB),
			new LuaMethod("GetMachinePerformanceLevel", GetMachinePerformanceLevel),
			new LuaMethod("GetMachinePerformanceLevelByIndex", GetMachinePerformanceLevelByIndex),
			new LuaMethod("New", _CreateWELLANOPlatform),
			new LuaMethod("GetClassType", GetClassType),
		};

		LuaField[] fields = new LuaField[]
		{
		};

		LuaScriptMgr.RegisterLib(L, "WELLANOPlatform", typeof(WELLANOPlatform), methods, fields, typeof(object));
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int _CreateWELLANOPlatform(IntPtr L)
	{
		LuaDLL.luaL_error(L, "WELLANOPlatform class does not have a constructor function");
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetClassType(IntPtr L)
	{
		LuaScriptMgr.Push(L, classType);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetPlatform(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 0);
		// Lua receives a WELLANOPlatformDef value: Android, IOS, or PC for every other runtime
		// platform, the editor included.
		WELLANOPlatformDef o = WELLANOPlatform.GetPlatform();
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetSystemMemoryMB(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 0);
		int o = WELLANOPlatform.GetSystemMemoryMB();
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetAppUsedMemoryMB(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 0);
		// A float number of megabytes, taken from the process working set, so it keeps its
		// fraction, unlike GetSystemMemoryMB.
		float o = WELLANOPlatform.GetAppUsedMemoryMB();
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetMachinePerformanceLevel(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 0);
		int o = WELLANOPlatform.GetMachinePerformanceLevel();
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetMachinePerformanceLevelByIndex(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		// The index is truncated and then clamped to 0 through the machine's level. For example,
		// with 3000 MB of system memory the level is 2, so index 3 gives 2, index 1.8 gives 1 and
		// index -1 gives 0.
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 1);
		int o = WELLANOPlatform.GetMachinePerformanceLevelByIndex(arg0);
		LuaScriptMgr.Push(L, o);
		return 1;
	}
}

/*
 * Registers WELLANOUrlDownloader for Lua: Init and OnGameRestart, plus a read-write s_runningCount
 * field bound to the static field itself. Lua and C# therefore share one counter. Both methods
 * simply zero that counter.
 */
using System;
using LuaInterface;

/// <summary>
/// Lua binding for WELLANOUrlDownloader: its methods and a getter and setter per field.
/// </summary>
public class WELLANOUrlDownloaderWrap
{
	private static Type classType = typeof(WELLANOUrlDownloader);

	public static void Register(IntPtr L)
	{
		LuaMethod[] methods = new LuaMethod[]
		{
			new LuaMethod("Init", Init),
			new LuaMethod("OnGameRestart", OnGameRestart),
			new LuaMethod("New", _CreateWELLANOUrlDownloader),
			new LuaMethod("GetClassType", GetClassType),
		};

		LuaField[] fields = new LuaField[]
		{
			new LuaField("s_runningCount", get_s_runningCount, set_s_runningCount),
		};

		LuaScriptMgr.RegisterLib(L, "WELLANOUrlDownloader", typeof(WELLANOUrlDownloader), methods, fields, typeof(object));
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int _CreateWELLANOUrlDownloader(IntPtr L)
	{
		LuaDLL.luaL_error(L, "WELLANOUrlDownloader class does not have a constructor function");
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetClassType(IntPtr L)
	{
		LuaScriptMgr.Push(L, classType);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_s_runningCount(IntPtr L)
	{
		// The field is static, so the getter reads no instance and does no nil check.
		LuaScriptMgr.Push(L, WELLANOUrlDownloader.s_runningCount);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_s_runningCount(IntPtr L)
	{
		// The value comes from stack slot 3, as in the instance setters; slot 1 is never examined.
		// It is truncated toward zero, so 2.7 is stored as 2.
		WELLANOUrlDownloader.s_runningCount = (int)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int Init(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 0);
		// Takes no arguments and zeroes the shared counter; OnGameRestart below has the same
		// effect.
		WELLANOUrlDownloader.Init();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int OnGameRestart(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 0);
		WELLANOUrlDownloader.OnGameRestart();
		return 0;
	}
}

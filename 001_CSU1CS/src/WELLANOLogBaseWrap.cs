/*
 * Gives Lua the static WELLANOLogBase writer under the same name, with object as the base type.
 * Write, LogErr and LogInfo take strings from the Lua stack and pass them on to the stdout logger,
 * which prefixes each line with the time, thread id and level. New raises a Lua error, and
 * GetClassType pushes the System.Type.
 */
using System;
using LuaInterface;

/// <summary>
/// Lua binding for WELLANOLogBase: its methods.
/// </summary>
public class WELLANOLogBaseWrap
{
	private static Type classType = typeof(WELLANOLogBase);

	public static void Register(IntPtr L)
	{
		LuaMethod[] methods = new LuaMethod[]
		{
			new LuaMethod("Write", Write),
			new LuaMethod("LogErr", LogErr),
			new LuaMethod("LogInfo", LogInfo),
			new LuaMethod("New", _CreateWELLANOLogBase),
			new LuaMethod("GetClassType", GetClassType),
		};

		LuaField[] fields = new LuaField[]
		{
		};

		LuaScriptMgr.RegisterLib(L, "WELLANOLogBase", typeof(WELLANOLogBase), methods, fields, typeof(object));
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int _CreateWELLANOLogBase(IntPtr L)
	{
		LuaDLL.luaL_error(L, "WELLANOLogBase class does not have a constructor function");
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetClassType(IntPtr L)
	{
		LuaScriptMgr.Push(L, classType);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int Write(IntPtr L)
	{
		// Slot 1 is the level tag and slot 2 is the message. Neither is pushed back, so the
		// wrapper returns 0.
		LuaScriptMgr.CheckArgsCount(L, 2);
		string arg0 = LuaScriptMgr.GetLuaString(L, 1);
		string arg1 = LuaScriptMgr.GetLuaString(L, 2);
		WELLANOLogBase.Write(arg0, arg1);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int LogErr(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		string arg0 = LuaScriptMgr.GetLuaString(L, 1);
		// Written with the level tag "E".
		WELLANOLogBase.LogErr(arg0);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int LogInfo(IntPtr L)
	{
		// The wrapper requires both arguments, so Lua always fills the colour slot even though the
		// C# parameter is optional.
		LuaScriptMgr.CheckArgsCount(L, 2);
		string arg0 = LuaScriptMgr.GetLuaString(L, 1);
		string arg1 = LuaScriptMgr.GetLuaString(L, 2);
		// When the colour reaches the logger as null, the message is written untagged; any other
		// colour is written as "<colour> " ahead of the message.
		WELLANOLogBase.LogInfo(arg0, arg1);
		return 0;
	}
}

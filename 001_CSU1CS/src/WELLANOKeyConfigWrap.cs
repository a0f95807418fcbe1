/*
 * Gives Lua the static WELLANOKeyConfig under the same name, with object as the base type. Init is
 * bound as a method and s_inited as a field with both a getter and a setter. New raises a Lua
 * error, and GetClassType pushes the System.Type.
 */
using System;
using LuaInterface;

/// <summary>
/// Lua binding for WELLANOKeyConfig: its methods and a getter and setter per field.
/// </summary>
public class WELLANOKeyConfigWrap
{
	private static Type classType = typeof(WELLANOKeyConfig);

	public static void Register(IntPtr L)
	{
		LuaMethod[] methods = new LuaMethod[]
		{
			new LuaMethod("Init", Init),
			new LuaMethod("New", _CreateWELLANOKeyConfig),
			new LuaMethod("GetClassType", GetClassType),
		};

		// Because s_inited is registered with a setter, Lua can write the flag directly as well as
		// through Init.
		LuaField[] fields = new LuaField[]
		{
			new LuaField("s_inited", get_s_inited, set_s_inited),
		};

		LuaScriptMgr.RegisterLib(L, "WELLANOKeyConfig", typeof(WELLANOKeyConfig), methods, fields, typeof(object));
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int _CreateWELLANOKeyConfig(IntPtr L)
	{
		LuaDLL.luaL_error(L, "WELLANOKeyConfig class does not have a constructor function");
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetClassType(IntPtr L)
	{
		LuaScriptMgr.Push(L, classType);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_s_inited(IntPtr L)
	{
		// Pushes the current flag as a Lua boolean.
		LuaScriptMgr.Push(L, WELLANOKeyConfig.s_inited);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_s_inited(IntPtr L)
	{
		// The assigned value is read from slot 3, not slot 1 as the method wrappers do.
		WELLANOKeyConfig.s_inited = LuaScriptMgr.GetBoolean(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int Init(IntPtr L)
	{
		// Init takes no arguments and only sets s_inited to true.
		LuaScriptMgr.CheckArgsCount(L, 0);
		WELLANOKeyConfig.Init();
		return 0;
	}
}

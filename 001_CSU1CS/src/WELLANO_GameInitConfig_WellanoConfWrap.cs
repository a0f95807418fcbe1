/*
 * Registers WELLANO.GameInitConfig.WellanoConf for Lua. New takes no arguments and runs the
 * default constructor, and the single field http gets a getter and a setter. Both accessors find
 * the instance in stack slot 1 and raise a Lua error when there is none. The setter reads the new
 * value from slot 3 as an HttpConf object.
 */
using System;
using LuaInterface;

/// <summary>
/// Lua binding for WELLANO.GameInitConfig.WellanoConf: New and a getter and setter per field.
/// </summary>
public class WELLANO_GameInitConfig_WellanoConfWrap
{
	private static Type classType = typeof(WELLANO.GameInitConfig.WellanoConf);

	public static void Register(IntPtr L)
	{
		LuaMethod[] methods = new LuaMethod[]
		{
			new LuaMethod("New", _CreateWellanoConf),
			new LuaMethod("GetClassType", GetClassType),
		};

		LuaField[] fields = new LuaField[]
		{
			new LuaField("http", get_http, set_http),
		};

		LuaScriptMgr.RegisterLib(L, "WELLANO.GameInitConfig.WellanoConf", typeof(WELLANO.GameInitConfig.WellanoConf), methods, fields, typeof(object));
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int _CreateWellanoConf(IntPtr L)
	{
		// Any argument passed to New is a Lua error.
		LuaScriptMgr.CheckArgsCount(L, 0);
		WELLANO.GameInitConfig.WellanoConf o = new WELLANO.GameInitConfig.WellanoConf();
		LuaScriptMgr.PushObject(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetClassType(IntPtr L)
	{
		LuaScriptMgr.Push(L, classType);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_http(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		WELLANO.GameInitConfig.WellanoConf obj = (WELLANO.GameInitConfig.WellanoConf)o;

		// A table in slot 1 gives "unknown member name http"; nil or any other value gives the
		// nil-index message. luaL_error does not return normally.
		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name http");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index http on a nil value");
			}
		}

		// PushObject hands Lua the http value of this config.
		LuaScriptMgr.PushObject(L, obj.http);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_http(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		WELLANO.GameInitConfig.WellanoConf obj = (WELLANO.GameInitConfig.WellanoConf)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name http");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index http on a nil value");
			}
		}

		// GetNetObject fetches slot 3 as an HttpConf, the type named in its third argument, before
		// the cast assigns it.
		obj.http = (WELLANO.GameInitConfig.WellanoConf.HttpConf)LuaScriptMgr.GetNetObject(L, 3, typeof(WELLANO.GameInitConfig.WellanoConf.HttpConf));
		return 0;
	}
}

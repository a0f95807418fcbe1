/*
 * Lets Lua scripts create CSArmorEffectMod objects and read or write its two int fields, t and v.
 * Register hands New, GetClassType and the field accessors to RegisterLib, with object as the base
 * type. Each accessor takes the instance from slot 1 and raises a Lua error when that yields null.
 * Setters read the new value from slot 3.
 */
using System;
using LuaInterface;

/// <summary>
/// Lua binding for CSArmorEffectMod: New and a getter and setter per field.
/// </summary>
public class CSArmorEffectModWrap
{
	private static Type classType = typeof(CSArmorEffectMod);

	public static void Register(IntPtr L)
	{
		LuaMethod[] methods = new LuaMethod[]
		{
			new LuaMethod("New", _CreateCSArmorEffectMod),
			new LuaMethod("GetClassType", GetClassType),
		};

		LuaField[] fields = new LuaField[]
		{
			new LuaField("t", get_t, set_t),
			new LuaField("v", get_v, set_v),
		};

		LuaScriptMgr.RegisterLib(L, "CSArmorEffectMod", typeof(CSArmorEffectMod), methods, fields, typeof(object));
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int _CreateCSArmorEffectMod(IntPtr L)
	{
		// New takes no arguments, and the instance is built only after CheckArgsCount has run.
		LuaScriptMgr.CheckArgsCount(L, 0);
		CSArmorEffectMod o = new CSArmorEffectMod();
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
	private static int get_t(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		CSArmorEffectMod obj = (CSArmorEffectMod)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name t");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index t on a nil value");
			}
		}

		// Pushes t as one Lua number.
		LuaScriptMgr.Push(L, obj.t);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_t(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		CSArmorEffectMod obj = (CSArmorEffectMod)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name t");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index t on a nil value");
			}
		}

		// GetNumber returns a double that the cast truncates toward zero, so 7.8 stores 7.
		obj.t = (int)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_v(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		CSArmorEffectMod obj = (CSArmorEffectMod)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name v");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index v on a nil value");
			}
		}

		// Pushes v as one Lua number.
		LuaScriptMgr.Push(L, obj.v);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_v(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		CSArmorEffectMod obj = (CSArmorEffectMod)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name v");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index v on a nil value");
			}
		}

		// Same truncation as t, so -1.5 stores -1.
		obj.v = (int)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}
}

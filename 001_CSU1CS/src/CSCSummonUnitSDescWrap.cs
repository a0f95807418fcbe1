/*
 * Exposes CSCSummonUnitSDesc to Lua with a no-argument constructor, a type query and three fields.
 * Register passes the method and field tables to LuaScriptMgr.RegisterLib, and each field callback
 * then takes the object from stack slot 1 and reads or writes one member. The three setters
 * convert a Lua number in three ways: id is truncated to int, born_delay is narrowed to float, and
 * life_time is stored as GetNumber returns it.
 */
using System;
using LuaInterface;

/// <summary>
/// Lua binding for the config row CSCSummonUnitSDesc: New and a getter and setter per field.
/// </summary>
public class CSCSummonUnitSDescWrap
{
	private static Type classType = typeof(CSCSummonUnitSDesc);

	public static void Register(IntPtr L)
	{
		LuaMethod[] methods = new LuaMethod[]
		{
			new LuaMethod("New", new LuaCSFunction(_CreateCSCSummonUnitSDesc)),
			new LuaMethod("GetClassType", new LuaCSFunction(GetClassType))
		};

		// The Lua names here must match the getter and setter pairs below, because scripts index
		// the object by these strings.
		LuaField[] fields = new LuaField[]
		{
			new LuaField("id", new LuaCSFunction(get_id), new LuaCSFunction(set_id)),
			new LuaField("life_time", new LuaCSFunction(get_life_time), new LuaCSFunction(set_life_time)),
			new LuaField("born_delay", new LuaCSFunction(get_born_delay), new LuaCSFunction(set_born_delay)),
		};

		LuaScriptMgr.RegisterLib(L, "CSCSummonUnitSDesc", typeof(CSCSummonUnitSDesc), methods, fields, typeof(System.Object));
	}

	/// <summary>
	/// Only an argument-free call builds a row. Any argument count above zero raises a Lua error
	/// naming New.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int _CreateCSCSummonUnitSDesc(IntPtr L)
	{
		if (LuaDLL.lua_gettop_32(L) == 0)
		{
			LuaScriptMgr.PushObject(L, new CSCSummonUnitSDesc());
			return 1;
		}

		LuaDLL.luaL_error(L, "invalid arguments to method: CSCSummonUnitSDesc.New");
		return 0;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int GetClassType(IntPtr L)
	{
		LuaScriptMgr.Push(L, classType);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_id(IntPtr L)
	{
		CSCSummonUnitSDesc obj = (CSCSummonUnitSDesc)LuaScriptMgr.GetNetObjectSelf(L, 1, "CSCSummonUnitSDesc");
		LuaScriptMgr.Push(L, obj.id);
		return 1;
	}

	/// <summary>
	/// A Lua value of 12.7 stores 12 here, because the int cast drops the fraction.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int set_id(IntPtr L)
	{
		CSCSummonUnitSDesc obj = (CSCSummonUnitSDesc)LuaScriptMgr.GetNetObjectSelf(L, 1, "CSCSummonUnitSDesc");
		// The field binding passes object, key, value, so the value is in slot 3.
		obj.id = (int)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_life_time(IntPtr L)
	{
		CSCSummonUnitSDesc obj = (CSCSummonUnitSDesc)LuaScriptMgr.GetNetObjectSelf(L, 1, "CSCSummonUnitSDesc");
		LuaScriptMgr.Push(L, obj.life_time);
		return 1;
	}

	/// <summary>
	/// life_time takes GetNumber's result without a cast, so it keeps the full precision of the Lua
	/// number. born_delay below is rounded to float instead.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int set_life_time(IntPtr L)
	{
		CSCSummonUnitSDesc obj = (CSCSummonUnitSDesc)LuaScriptMgr.GetNetObjectSelf(L, 1, "CSCSummonUnitSDesc");
		obj.life_time = LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_born_delay(IntPtr L)
	{
		CSCSummonUnitSDesc obj = (CSCSummonUnitSDesc)LuaScriptMgr.GetNetObjectSelf(L, 1, "CSCSummonUnitSDesc");
		LuaScriptMgr.Push(L, obj.born_delay);
		return 1;
	}

	/// <summary>
	/// The float cast rounds to the nearest single-precision value: 0.1 becomes about 0.100000001,
	/// and a number beyond float range becomes infinity.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int set_born_delay(IntPtr L)
	{
		CSCSummonUnitSDesc obj = (CSCSummonUnitSDesc)LuaScriptMgr.GetNetObjectSelf(L, 1, "CSCSummonUnitSDesc");
		obj.born_delay = (float)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}
}

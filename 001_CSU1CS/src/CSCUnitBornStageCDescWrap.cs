/*
 * Exposes CSCUnitBornStageCDesc to Lua with a no-argument constructor, a type query and two
 * fields. Register hands the method and field tables to LuaScriptMgr.RegisterLib. The field
 * callbacks find the object in stack slot 1, truncate id to int and narrow duration to float.
 */
using System;
using LuaInterface;

/// <summary>
/// Lua binding for the config row CSCUnitBornStageCDesc: New and a getter and setter per field.
/// </summary>
public class CSCUnitBornStageCDescWrap
{
	private static Type classType = typeof(CSCUnitBornStageCDesc);

	public static void Register(IntPtr L)
	{
		LuaMethod[] methods = new LuaMethod[]
		{
			new LuaMethod("New", new LuaCSFunction(_CreateCSCUnitBornStageCDesc)),
			new LuaMethod("GetClassType", new LuaCSFunction(GetClassType))
		};

		// id and duration are the only members scripts can read or write. Each string names the
		// member its accessor pair uses.
		LuaField[] fields = new LuaField[]
		{
			new LuaField("id", new LuaCSFunction(get_id), new LuaCSFunction(set_id)),
			new LuaField("duration", new LuaCSFunction(get_duration), new LuaCSFunction(set_duration)),
		};

		LuaScriptMgr.RegisterLib(L, "CSCUnitBornStageCDesc", typeof(CSCUnitBornStageCDesc), methods, fields, typeof(System.Object));
	}

	/// <summary>
	/// Only an argument-free call constructs a row and returns it. Any argument triggers a Lua
	/// error instead.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int _CreateCSCUnitBornStageCDesc(IntPtr L)
	{
		if (LuaDLL.lua_gettop_32(L) == 0)
		{
			LuaScriptMgr.PushObject(L, new CSCUnitBornStageCDesc());
			return 1;
		}

		LuaDLL.luaL_error(L, "invalid arguments to method: CSCUnitBornStageCDesc.New");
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
		CSCUnitBornStageCDesc obj = (CSCUnitBornStageCDesc)LuaScriptMgr.GetNetObjectSelf(L, 1, "CSCUnitBornStageCDesc");
		LuaScriptMgr.Push(L, obj.id);
		return 1;
	}

	/// <summary>
	/// The int cast truncates toward zero, so 5.8 stores 5 and -5.8 stores -5.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int set_id(IntPtr L)
	{
		CSCUnitBornStageCDesc obj = (CSCUnitBornStageCDesc)LuaScriptMgr.GetNetObjectSelf(L, 1, "CSCUnitBornStageCDesc");
		// The field binding passes object, key, value, so the value is in slot 3.
		obj.id = (int)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_duration(IntPtr L)
	{
		CSCUnitBornStageCDesc obj = (CSCUnitBornStageCDesc)LuaScriptMgr.GetNetObjectSelf(L, 1, "CSCUnitBornStageCDesc");
		LuaScriptMgr.Push(L, obj.duration);
		return 1;
	}

	/// <summary>
	/// duration is narrowed to float: 1.1 is kept as about 1.10000002, and a value beyond float
	/// range becomes infinity.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int set_duration(IntPtr L)
	{
		CSCUnitBornStageCDesc obj = (CSCUnitBornStageCDesc)LuaScriptMgr.GetNetObjectSelf(L, 1, "CSCUnitBornStageCDesc");
		obj.duration = (float)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}
}

/*
 * Exposes CSCUnitTipsDesc objects to Lua. Register hands LuaScriptMgr.RegisterLib a constructor, a
 * type query and one getter and setter per field. After that, each callback runs when Lua calls
 * it, takes the object from stack slot 1 and returns how many values it pushed back.
 */
using System;
using LuaInterface;

/// <summary>
/// Lua binding for the config row CSCUnitTipsDesc: New and a getter and setter per field.
/// </summary>
public class CSCUnitTipsDescWrap
{
	private static Type classType = typeof(CSCUnitTipsDesc);

	public static void Register(IntPtr L)
	{
		LuaMethod[] methods = new LuaMethod[]
		{
			new LuaMethod("New", new LuaCSFunction(_CreateCSCUnitTipsDesc)),
			new LuaMethod("GetClassType", new LuaCSFunction(GetClassType))
		};

		LuaField[] fields = new LuaField[]
		{
			new LuaField("id", new LuaCSFunction(get_id), new LuaCSFunction(set_id)),
			new LuaField("attack_type", new LuaCSFunction(get_attack_type), new LuaCSFunction(set_attack_type)),
		};

		LuaScriptMgr.RegisterLib(L, "CSCUnitTipsDesc", typeof(CSCUnitTipsDesc), methods, fields, typeof(System.Object));
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int _CreateCSCUnitTipsDesc(IntPtr L)
	{
		// New accepts only a call with no arguments; any argument makes luaL_error raise a Lua
		// error, and the return 0 after it only gives that path a value.
		if (LuaDLL.lua_gettop_32(L) == 0)
		{
			LuaScriptMgr.PushObject(L, new CSCUnitTipsDesc());
			return 1;
		}

		LuaDLL.luaL_error(L, "invalid arguments to method: CSCUnitTipsDesc.New");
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
		CSCUnitTipsDesc obj = (CSCUnitTipsDesc)LuaScriptMgr.GetNetObjectSelf(L, 1, "CSCUnitTipsDesc");
		// Pushes one value and returns 1, the number of results Lua receives.
		LuaScriptMgr.Push(L, obj.id);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int set_id(IntPtr L)
	{
		CSCUnitTipsDesc obj = (CSCUnitTipsDesc)LuaScriptMgr.GetNetObjectSelf(L, 1, "CSCUnitTipsDesc");
		// The field binding passes object, key, value, so the value is in slot 3.
		obj.id = (int)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_attack_type(IntPtr L)
	{
		CSCUnitTipsDesc obj = (CSCUnitTipsDesc)LuaScriptMgr.GetNetObjectSelf(L, 1, "CSCUnitTipsDesc");
		LuaScriptMgr.Push(L, obj.attack_type);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int set_attack_type(IntPtr L)
	{
		CSCUnitTipsDesc obj = (CSCUnitTipsDesc)LuaScriptMgr.GetNetObjectSelf(L, 1, "CSCUnitTipsDesc");
		// The (int) cast truncates toward zero, so a Lua value of 2.7 is stored as 2 and -2.7 as
		// -2; returning 0 pushes nothing back to Lua.
		obj.attack_type = (int)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}
}

/*
 * Exposes the CSCBuffMapTargetBuff row to Lua under the same global name. It provides a New
 * constructor, GetClassType, and a getter and setter for each of its four int fields. Register has
 * to run on a Lua state before scripts can use that name; it passes both tables to
 * LuaScriptMgr.RegisterLib with System.Object as the base type. Each field callback fetches the
 * row from stack slot 1 and then either pushes one value back or stores the value found in slot 3.
 */
using System;
using LuaInterface;

/// <summary>
/// Lua binding for the config row CSCBuffMapTargetBuff: New and a getter and setter per field.
/// </summary>
public class CSCBuffMapTargetBuffWrap
{
	/// <summary>
	/// Computed once for the class, so GetClassType pushes the same Type object on every call.
	/// </summary>
	private static Type classType = typeof(CSCBuffMapTargetBuff);

	public static void Register(IntPtr L)
	{
		LuaMethod[] methods = new LuaMethod[]
		{
			new LuaMethod("New", new LuaCSFunction(_CreateCSCBuffMapTargetBuff)),
			new LuaMethod("GetClassType", new LuaCSFunction(GetClassType))
		};

		LuaField[] fields = new LuaField[]
		{
			new LuaField("type", new LuaCSFunction(get_type), new LuaCSFunction(set_type)),
			new LuaField("target_buff", new LuaCSFunction(get_target_buff), new LuaCSFunction(set_target_buff)),
			new LuaField("param1", new LuaCSFunction(get_param1), new LuaCSFunction(set_param1)),
			new LuaField("param2", new LuaCSFunction(get_param2), new LuaCSFunction(set_param2)),
		};

		// The name given here is the one scripts index, and it is the same name each callback
		// passes to GetNetObjectSelf.
		LuaScriptMgr.RegisterLib(L, "CSCBuffMapTargetBuff", typeof(CSCBuffMapTargetBuff), methods, fields, typeof(System.Object));
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int _CreateCSCBuffMapTargetBuff(IntPtr L)
	{
		// New accepts only an empty argument list. It then pushes a row built by the parameterless
		// constructor and reports 1 result; any argument leads to the Lua error below.
		if (LuaDLL.lua_gettop_32(L) == 0)
		{
			LuaScriptMgr.PushObject(L, new CSCBuffMapTargetBuff());
			return 1;
		}

		LuaDLL.luaL_error(L, "invalid arguments to method: CSCBuffMapTargetBuff.New");
		return 0;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int GetClassType(IntPtr L)
	{
		LuaScriptMgr.Push(L, classType);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_type(IntPtr L)
	{
		// The returned count tells Lua how many values were pushed: getters push one and return 1,
		// setters push none and return 0.
		CSCBuffMapTargetBuff obj = (CSCBuffMapTargetBuff)LuaScriptMgr.GetNetObjectSelf(L, 1, "CSCBuffMapTargetBuff");
		LuaScriptMgr.Push(L, obj.type);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int set_type(IntPtr L)
	{
		CSCBuffMapTargetBuff obj = (CSCBuffMapTargetBuff)LuaScriptMgr.GetNetObjectSelf(L, 1, "CSCBuffMapTargetBuff");
		// The field binding passes object, key, value, so the value is in slot 3.
		obj.type = (int)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_target_buff(IntPtr L)
	{
		CSCBuffMapTargetBuff obj = (CSCBuffMapTargetBuff)LuaScriptMgr.GetNetObjectSelf(L, 1, "CSCBuffMapTargetBuff");
		LuaScriptMgr.Push(L, obj.target_buff);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int set_target_buff(IntPtr L)
	{
		CSCBuffMapTargetBuff obj = (CSCBuffMapTargetBuff)LuaScriptMgr.GetNetObjectSelf(L, 1, "CSCBuffMapTargetBuff");
		// Every field here is an int, so the cast drops any fraction of the Lua number toward
		// zero, e.g. 3.9 stores 3 and -3.9 stores -3.
		obj.target_buff = (int)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_param1(IntPtr L)
	{
		CSCBuffMapTargetBuff obj = (CSCBuffMapTargetBuff)LuaScriptMgr.GetNetObjectSelf(L, 1, "CSCBuffMapTargetBuff");
		LuaScriptMgr.Push(L, obj.param1);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int set_param1(IntPtr L)
	{
		CSCBuffMapTargetBuff obj = (CSCBuffMapTargetBuff)LuaScriptMgr.GetNetObjectSelf(L, 1, "CSCBuffMapTargetBuff");
		obj.param1 = (int)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_param2(IntPtr L)
	{
		CSCBuffMapTargetBuff obj = (CSCBuffMapTargetBuff)LuaScriptMgr.GetNetObjectSelf(L, 1, "CSCBuffMapTargetBuff");
		LuaScriptMgr.Push(L, obj.param2);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int set_param2(IntPtr L)
	{
		CSCBuffMapTargetBuff obj = (CSCBuffMapTargetBuff)LuaScriptMgr.GetNetObjectSelf(L, 1, "CSCBuffMapTargetBuff");
		obj.param2 = (int)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}
}

/*
 * Exposes the CSCAIBehaviorTreeDesc type to Lua. Scripts can create an empty one and get or set
 * its ten fields: nine int fields and children, an array filled as int. Register wraps each static
 * method in an explicit LuaCSFunction delegate and passes the tables to RegisterLib, with
 * System.Object as the base type. The accessors take the instance through GetNetObjectSelf with
 * the type name rather than through a local null check. Getters push one value and return 1, and
 * setters read slot 3 and return 0.
 */
using System;
using LuaInterface;

/// <summary>
/// Lua binding for the config row CSCAIBehaviorTreeDesc: New and a getter and setter per field.
/// </summary>
public class CSCAIBehaviorTreeDescWrap
{
	private static Type classType = typeof(CSCAIBehaviorTreeDesc);

	public static void Register(IntPtr L)
	{
		// The explicit new LuaCSFunction(...) wrappers create the same delegates that the
		// method-group form used in the other wraps produces.
		LuaMethod[] methods = new LuaMethod[]
		{
			new LuaMethod("New", new LuaCSFunction(_CreateCSCAIBehaviorTreeDesc)),
			new LuaMethod("GetClassType", new LuaCSFunction(GetClassType))
		};

		LuaField[] fields = new LuaField[]
		{
			new LuaField("id", new LuaCSFunction(get_id), new LuaCSFunction(set_id)),
			new LuaField("children", new LuaCSFunction(get_children), new LuaCSFunction(set_children)),
			new LuaField("type", new LuaCSFunction(get_type), new LuaCSFunction(set_type)),
			new LuaField("node_id", new LuaCSFunction(get_node_id), new LuaCSFunction(set_node_id)),
			new LuaField("param1", new LuaCSFunction(get_param1), new LuaCSFunction(set_param1)),
			new LuaField("param2", new LuaCSFunction(get_param2), new LuaCSFunction(set_param2)),
			new LuaField("param3", new LuaCSFunction(get_param3), new LuaCSFunction(set_param3)),
			new LuaField("param4", new LuaCSFunction(get_param4), new LuaCSFunction(set_param4)),
			new LuaField("param5", new LuaCSFunction(get_param5), new LuaCSFunction(set_param5)),
			new LuaField("param6", new LuaCSFunction(get_param6), new LuaCSFunction(set_param6)),
		};

		// The string CSCAIBehaviorTreeDesc is the name scripts use for the type, and it matches
		// the name passed to GetNetObjectSelf in every accessor.
		LuaScriptMgr.RegisterLib(L, "CSCAIBehaviorTreeDesc", typeof(CSCAIBehaviorTreeDesc), methods, fields, typeof(System.Object));
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int _CreateCSCAIBehaviorTreeDesc(IntPtr L)
	{
		// New builds an object only when it is called with no arguments, that is, with an empty
		// Lua stack. Any argument falls through to the error.
		if (LuaDLL.lua_gettop_32(L) == 0)
		{
			LuaScriptMgr.PushObject(L, new CSCAIBehaviorTreeDesc());
			return 1;
		}

		// In Lua's C API luaL_error does not return, so the return 0 after it is not reached.
		LuaDLL.luaL_error(L, "invalid arguments to method: CSCAIBehaviorTreeDesc.New");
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
		// GetNetObjectSelf is given the type name. This code has no null check of its own, so a
		// wrong or missing slot 1 is left to that call.
		CSCAIBehaviorTreeDesc obj = (CSCAIBehaviorTreeDesc)LuaScriptMgr.GetNetObjectSelf(L, 1, "CSCAIBehaviorTreeDesc");
		// Pushes id as one Lua number.
		LuaScriptMgr.Push(L, obj.id);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int set_id(IntPtr L)
	{
		CSCAIBehaviorTreeDesc obj = (CSCAIBehaviorTreeDesc)LuaScriptMgr.GetNetObjectSelf(L, 1, "CSCAIBehaviorTreeDesc");
		// The field binding passes object, key, value, so the value is in slot 3.
		obj.id = (int)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_children(IntPtr L)
	{
		CSCAIBehaviorTreeDesc obj = (CSCAIBehaviorTreeDesc)LuaScriptMgr.GetNetObjectSelf(L, 1, "CSCAIBehaviorTreeDesc");
		// PushArray sends the whole children array to Lua as one result.
		LuaScriptMgr.PushArray(L, obj.children);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int set_children(IntPtr L)
	{
		CSCAIBehaviorTreeDesc obj = (CSCAIBehaviorTreeDesc)LuaScriptMgr.GetNetObjectSelf(L, 1, "CSCAIBehaviorTreeDesc");
		// GetArrayNumber<int> turns the Lua value at slot 3 into an int array. The assignment
		// replaces the previous array instead of editing its elements.
		obj.children = LuaScriptMgr.GetArrayNumber<int>(L, 3);
		return 0;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_type(IntPtr L)
	{
		CSCAIBehaviorTreeDesc obj = (CSCAIBehaviorTreeDesc)LuaScriptMgr.GetNetObjectSelf(L, 1, "CSCAIBehaviorTreeDesc");
		// Pushes type as one Lua number.
		LuaScriptMgr.Push(L, obj.type);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int set_type(IntPtr L)
	{
		CSCAIBehaviorTreeDesc obj = (CSCAIBehaviorTreeDesc)LuaScriptMgr.GetNetObjectSelf(L, 1, "CSCAIBehaviorTreeDesc");
		// The double from GetNumber is truncated toward zero, so 2.9 stores 2.
		obj.type = (int)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_node_id(IntPtr L)
	{
		CSCAIBehaviorTreeDesc obj = (CSCAIBehaviorTreeDesc)LuaScriptMgr.GetNetObjectSelf(L, 1, "CSCAIBehaviorTreeDesc");
		// Pushes node_id as one Lua number.
		LuaScriptMgr.Push(L, obj.node_id);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int set_node_id(IntPtr L)
	{
		CSCAIBehaviorTreeDesc obj = (CSCAIBehaviorTreeDesc)LuaScriptMgr.GetNetObjectSelf(L, 1, "CSCAIBehaviorTreeDesc");
		// node_id is truncated the same way as id and type.
		obj.node_id = (int)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_param1(IntPtr L)
	{
		CSCAIBehaviorTreeDesc obj = (CSCAIBehaviorTreeDesc)LuaScriptMgr.GetNetObjectSelf(L, 1, "CSCAIBehaviorTreeDesc");
		// Pushes param1 as one Lua number.
		LuaScriptMgr.Push(L, obj.param1);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int set_param1(IntPtr L)
	{
		CSCAIBehaviorTreeDesc obj = (CSCAIBehaviorTreeDesc)LuaScriptMgr.GetNetObjectSelf(L, 1, "CSCAIBehaviorTreeDesc");
		// The param1 to param6 setters differ only in the field written. Each truncates the slot 3
		// value to an int.
		obj.param1 = (int)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_param2(IntPtr L)
	{
		CSCAIBehaviorTreeDesc obj = (CSCAIBehaviorTreeDesc)LuaScriptMgr.GetNetObjectSelf(L, 1, "CSCAIBehaviorTreeDesc");
		// Pushes param2 as one Lua number.
		LuaScriptMgr.Push(L, obj.param2);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int set_param2(IntPtr L)
	{
		CSCAIBehaviorTreeDesc obj = (CSCAIBehaviorTreeDesc)LuaScriptMgr.GetNetObjectSelf(L, 1, "CSCAIBehaviorTreeDesc");
		// Writes the truncated slot 3 value into param2.
		obj.param2 = (int)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_param3(IntPtr L)
	{
		CSCAIBehaviorTreeDesc obj = (CSCAIBehaviorTreeDesc)LuaScriptMgr.GetNetObjectSelf(L, 1, "CSCAIBehaviorTreeDesc");
		// Pushes param3 as one Lua number.
		LuaScriptMgr.Push(L, obj.param3);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int set_param3(IntPtr L)
	{
		CSCAIBehaviorTreeDesc obj = (CSCAIBehaviorTreeDesc)LuaScriptMgr.GetNetObjectSelf(L, 1, "CSCAIBehaviorTreeDesc");
		// Writes the truncated slot 3 value into param3.
		obj.param3 = (int)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_param4(IntPtr L)
	{
		CSCAIBehaviorTreeDesc obj = (CSCAIBehaviorTreeDesc)LuaScriptMgr.GetNetObjectSelf(L, 1, "CSCAIBehaviorTreeDesc");
		// Pushes param4 as one Lua number.
		LuaScriptMgr.Push(L, obj.param4);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int set_param4(IntPtr L)
	{
		CSCAIBehaviorTreeDesc obj = (CSCAIBehaviorTreeDesc)LuaScriptMgr.GetNetObjectSelf(L, 1, "CSCAIBehaviorTreeDesc");
		// Writes the truncated slot 3 value into param4.
		obj.param4 = (int)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_param5(IntPtr L)
	{
		CSCAIBehaviorTreeDesc obj = (CSCAIBehaviorTreeDesc)LuaScriptMgr.GetNetObjectSelf(L, 1, "CSCAIBehaviorTreeDesc");
		// Pushes param5 as one Lua number.
		LuaScriptMgr.Push(L, obj.param5);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int set_param5(IntPtr L)
	{
		CSCAIBehaviorTreeDesc obj = (CSCAIBehaviorTreeDesc)LuaScriptMgr.GetNetObjectSelf(L, 1, "CSCAIBehaviorTreeDesc");
		// Writes the truncated slot 3 value into param5.
		obj.param5 = (int)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_param6(IntPtr L)
	{
		CSCAIBehaviorTreeDesc obj = (CSCAIBehaviorTreeDesc)LuaScriptMgr.GetNetObjectSelf(L, 1, "CSCAIBehaviorTreeDesc");
		// Pushes param6 as one Lua number.
		LuaScriptMgr.Push(L, obj.param6);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int set_param6(IntPtr L)
	{
		CSCAIBehaviorTreeDesc obj = (CSCAIBehaviorTreeDesc)LuaScriptMgr.GetNetObjectSelf(L, 1, "CSCAIBehaviorTreeDesc");
		// Writes the truncated slot 3 value into param6, so -0.5 from Lua stores 0.
		obj.param6 = (int)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}
}

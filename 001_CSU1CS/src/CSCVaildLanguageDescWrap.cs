/*
 * Exposes CSCVaildLanguageDesc objects to Lua. Register lists the New constructor, GetClassType
 * and a getter and setter for id, name, font and order, then LuaScriptMgr.RegisterLib binds them
 * under the Lua name CSCVaildLanguageDesc with System.Object as the base type. Each field callback
 * reads the object from stack slot 1 and returns the number of values it pushed.
 */
using System;
using LuaInterface;

/// <summary>
/// Lua binding for the config row CSCVaildLanguageDesc: New and a getter and setter per field.
/// </summary>
public class CSCVaildLanguageDescWrap
{
	/// <summary>
	/// Built once, so GetClassType pushes the same Type object on every call.
	/// </summary>
	private static Type classType = typeof(CSCVaildLanguageDesc);

	public static void Register(IntPtr L)
	{
		LuaMethod[] methods = new LuaMethod[]
		{
			new LuaMethod("New", new LuaCSFunction(_CreateCSCVaildLanguageDesc)),
			new LuaMethod("GetClassType", new LuaCSFunction(GetClassType))
		};

		// The string in each entry is the key registered with LuaScriptMgr; the getter and setter
		// name the C# field themselves, so the two names need not match.
		LuaField[] fields = new LuaField[]
		{
			new LuaField("id", new LuaCSFunction(get_id), new LuaCSFunction(set_id)),
			new LuaField("name", new LuaCSFunction(get_name), new LuaCSFunction(set_name)),
			new LuaField("font", new LuaCSFunction(get_font), new LuaCSFunction(set_font)),
			new LuaField("order", new LuaCSFunction(get_order), new LuaCSFunction(set_order)),
		};

		LuaScriptMgr.RegisterLib(L, "CSCVaildLanguageDesc", typeof(CSCVaildLanguageDesc), methods, fields, typeof(System.Object));
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int _CreateCSCVaildLanguageDesc(IntPtr L)
	{
		// Only a call with no arguments builds a row; otherwise luaL_error raises a Lua error, and
		// the return below only gives the method a value on that path.
		if (LuaDLL.lua_gettop_32(L) == 0)
		{
			LuaScriptMgr.PushObject(L, new CSCVaildLanguageDesc());
			return 1;
		}

		LuaDLL.luaL_error(L, "invalid arguments to method: CSCVaildLanguageDesc.New");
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
		CSCVaildLanguageDesc obj = (CSCVaildLanguageDesc)LuaScriptMgr.GetNetObjectSelf(L, 1, "CSCVaildLanguageDesc");
		LuaScriptMgr.Push(L, obj.id);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int set_id(IntPtr L)
	{
		CSCVaildLanguageDesc obj = (CSCVaildLanguageDesc)LuaScriptMgr.GetNetObjectSelf(L, 1, "CSCVaildLanguageDesc");
		// The field binding passes object, key, value, so the value is in slot 3.
		obj.id = (int)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_name(IntPtr L)
	{
		CSCVaildLanguageDesc obj = (CSCVaildLanguageDesc)LuaScriptMgr.GetNetObjectSelf(L, 1, "CSCVaildLanguageDesc");
		LuaScriptMgr.Push(L, obj.name);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int set_name(IntPtr L)
	{
		CSCVaildLanguageDesc obj = (CSCVaildLanguageDesc)LuaScriptMgr.GetNetObjectSelf(L, 1, "CSCVaildLanguageDesc");
		// The name and font setters take the value as a string through GetString, while id and
		// order go through GetNumber and an int cast.
		obj.name = LuaScriptMgr.GetString(L, 3);
		return 0;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_font(IntPtr L)
	{
		CSCVaildLanguageDesc obj = (CSCVaildLanguageDesc)LuaScriptMgr.GetNetObjectSelf(L, 1, "CSCVaildLanguageDesc");
		LuaScriptMgr.Push(L, obj.font);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int set_font(IntPtr L)
	{
		CSCVaildLanguageDesc obj = (CSCVaildLanguageDesc)LuaScriptMgr.GetNetObjectSelf(L, 1, "CSCVaildLanguageDesc");
		obj.font = LuaScriptMgr.GetString(L, 3);
		return 0;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_order(IntPtr L)
	{
		CSCVaildLanguageDesc obj = (CSCVaildLanguageDesc)LuaScriptMgr.GetNetObjectSelf(L, 1, "CSCVaildLanguageDesc");
		LuaScriptMgr.Push(L, obj.order);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int set_order(IntPtr L)
	{
		CSCVaildLanguageDesc obj = (CSCVaildLanguageDesc)LuaScriptMgr.GetNetObjectSelf(L, 1, "CSCVaildLanguageDesc");
		// The cast truncates toward zero, so an order of 3.9 from Lua is stored as 3.
		obj.order = (int)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}
}

/*
 * Exposes the two-field CSCBuffDisplayCDesc type to Lua: Register installs New, GetClassType and
 * accessor pairs for id and id_new, and each accessor resolves its object from stack slot 1.
 */
using System;
using LuaInterface;

/// <summary>
/// Lua binding for the config row CSCBuffDisplayCDesc: New and a getter and setter per field.
/// </summary>
public class CSCBuffDisplayCDescWrap
{
	/// <summary>
	/// Set once when the class initialises and pushed by GetClassType.
	/// </summary>
	private static Type classType = typeof(CSCBuffDisplayCDesc);

	public static void Register(IntPtr L)
	{
		LuaMethod[] methods = new LuaMethod[]
		{
			new LuaMethod("New", new LuaCSFunction(_CreateCSCBuffDisplayCDesc)),
			new LuaMethod("GetClassType", new LuaCSFunction(GetClassType))
		};

		// Both keys map to int fields, and each key must stay paired with its own getter and
		// setter.
		LuaField[] fields = new LuaField[]
		{
			new LuaField("id", new LuaCSFunction(get_id), new LuaCSFunction(set_id)),
			new LuaField("id_new", new LuaCSFunction(get_id_new), new LuaCSFunction(set_id_new)),
		};

		LuaScriptMgr.RegisterLib(L, "CSCBuffDisplayCDesc", typeof(CSCBuffDisplayCDesc), methods, fields, typeof(System.Object));
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int _CreateCSCBuffDisplayCDesc(IntPtr L)
	{
		// Only New() with no arguments creates an object. The colon form CSCBuffDisplayCDesc:New()
		// passes one argument and raises the error instead.
		if (LuaDLL.lua_gettop_32(L) == 0)
		{
			LuaScriptMgr.PushObject(L, new CSCBuffDisplayCDesc());
			return 1;
		}

		LuaDLL.luaL_error(L, "invalid arguments to method: CSCBuffDisplayCDesc.New");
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
		// Slot 1 is the indexed object, checked against the name CSCBuffDisplayCDesc.
		CSCBuffDisplayCDesc obj = (CSCBuffDisplayCDesc)LuaScriptMgr.GetNetObjectSelf(L, 1, "CSCBuffDisplayCDesc");
		LuaScriptMgr.Push(L, obj.id);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int set_id(IntPtr L)
	{
		CSCBuffDisplayCDesc obj = (CSCBuffDisplayCDesc)LuaScriptMgr.GetNetObjectSelf(L, 1, "CSCBuffDisplayCDesc");
		// The field binding passes object, key, value, so the value is in slot 3.
		obj.id = (int)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_id_new(IntPtr L)
	{
		CSCBuffDisplayCDesc obj = (CSCBuffDisplayCDesc)LuaScriptMgr.GetNetObjectSelf(L, 1, "CSCBuffDisplayCDesc");
		LuaScriptMgr.Push(L, obj.id_new);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int set_id_new(IntPtr L)
	{
		CSCBuffDisplayCDesc obj = (CSCBuffDisplayCDesc)LuaScriptMgr.GetNetObjectSelf(L, 1, "CSCBuffDisplayCDesc");
		// The int cast truncates toward zero, so 4.99 stores 4.
		obj.id_new = (int)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}
}

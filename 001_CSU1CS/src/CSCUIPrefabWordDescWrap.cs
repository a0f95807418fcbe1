/*
 * Exposes CSCUIPrefabWordDesc to Lua with a no-argument constructor, a type query and two fields.
 * Register hands the method and field tables to LuaScriptMgr.RegisterLib. After that, Lua reads
 * and writes id as a truncated integer and content as text, each through a callback that finds the
 * object in stack slot 1.
 */
using System;
using LuaInterface;

/// <summary>
/// Lua binding for the config row CSCUIPrefabWordDesc: New and a getter and setter per field.
/// </summary>
public class CSCUIPrefabWordDescWrap
{
	private static Type classType = typeof(CSCUIPrefabWordDesc);

	public static void Register(IntPtr L)
	{
		LuaMethod[] methods = new LuaMethod[]
		{
			new LuaMethod("New", new LuaCSFunction(_CreateCSCUIPrefabWordDesc)),
			new LuaMethod("GetClassType", new LuaCSFunction(GetClassType))
		};

		// Two Lua-visible fields. Each string is the key scripts use, and it is paired with the
		// accessors for the same member.
		LuaField[] fields = new LuaField[]
		{
			new LuaField("id", new LuaCSFunction(get_id), new LuaCSFunction(set_id)),
			new LuaField("content", new LuaCSFunction(get_content), new LuaCSFunction(set_content)),
		};

		LuaScriptMgr.RegisterLib(L, "CSCUIPrefabWordDesc", typeof(CSCUIPrefabWordDesc), methods, fields, typeof(System.Object));
	}

	/// <summary>
	/// Called with no arguments it pushes a fresh row and returns 1. With any arguments it raises a
	/// Lua error.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int _CreateCSCUIPrefabWordDesc(IntPtr L)
	{
		if (LuaDLL.lua_gettop_32(L) == 0)
		{
			LuaScriptMgr.PushObject(L, new CSCUIPrefabWordDesc());
			return 1;
		}

		LuaDLL.luaL_error(L, "invalid arguments to method: CSCUIPrefabWordDesc.New");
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
		CSCUIPrefabWordDesc obj = (CSCUIPrefabWordDesc)LuaScriptMgr.GetNetObjectSelf(L, 1, "CSCUIPrefabWordDesc");
		LuaScriptMgr.Push(L, obj.id);
		return 1;
	}

	/// <summary>
	/// The int cast truncates toward zero, so 3.99 from Lua stores 3.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int set_id(IntPtr L)
	{
		CSCUIPrefabWordDesc obj = (CSCUIPrefabWordDesc)LuaScriptMgr.GetNetObjectSelf(L, 1, "CSCUIPrefabWordDesc");
		// The field binding passes object, key, value, so the value is in slot 3.
		obj.id = (int)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_content(IntPtr L)
	{
		CSCUIPrefabWordDesc obj = (CSCUIPrefabWordDesc)LuaScriptMgr.GetNetObjectSelf(L, 1, "CSCUIPrefabWordDesc");
		LuaScriptMgr.Push(L, obj.content);
		return 1;
	}

	/// <summary>
	/// Writes the string from slot 3 into content and returns 0, since nothing is pushed back.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int set_content(IntPtr L)
	{
		CSCUIPrefabWordDesc obj = (CSCUIPrefabWordDesc)LuaScriptMgr.GetNetObjectSelf(L, 1, "CSCUIPrefabWordDesc");
		obj.content = LuaScriptMgr.GetString(L, 3);
		return 0;
	}
}

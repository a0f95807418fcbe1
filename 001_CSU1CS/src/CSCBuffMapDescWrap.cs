/*
 * Exposes CSCBuffMapDesc to Lua through a constructor, a type query and accessor pairs for id and
 * target_buffs. The target_buffs field crosses the boundary as a whole array of
 * CSCBuffMapTargetBuff, and each accessor resolves its object from stack slot 1.
 */
using System;
using LuaInterface;

/// <summary>
/// Lua binding for the config row CSCBuffMapDesc: New and a getter and setter per field.
/// </summary>
public class CSCBuffMapDescWrap
{
	private static Type classType = typeof(CSCBuffMapDesc);

	public static void Register(IntPtr L)
	{
		LuaMethod[] methods = new LuaMethod[]
		{
			new LuaMethod("New", new LuaCSFunction(_CreateCSCBuffMapDesc)),
			new LuaMethod("GetClassType", new LuaCSFunction(GetClassType))
		};

		// Two keys, each bound to its own field's getter and setter.
		LuaField[] fields = new LuaField[]
		{
			new LuaField("id", new LuaCSFunction(get_id), new LuaCSFunction(set_id)),
			new LuaField("target_buffs", new LuaCSFunction(get_target_buffs), new LuaCSFunction(set_target_buffs)),
		};

		LuaScriptMgr.RegisterLib(L, "CSCBuffMapDesc", typeof(CSCBuffMapDesc), methods, fields, typeof(System.Object));
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int _CreateCSCBuffMapDesc(IntPtr L)
	{
		// Only New() with no arguments succeeds, and the colon form passes the table as an
		// argument, which raises the error.
		if (LuaDLL.lua_gettop_32(L) == 0)
		{
			LuaScriptMgr.PushObject(L, new CSCBuffMapDesc());
			return 1;
		}

		LuaDLL.luaL_error(L, "invalid arguments to method: CSCBuffMapDesc.New");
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
		CSCBuffMapDesc obj = (CSCBuffMapDesc)LuaScriptMgr.GetNetObjectSelf(L, 1, "CSCBuffMapDesc");
		LuaScriptMgr.Push(L, obj.id);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int set_id(IntPtr L)
	{
		CSCBuffMapDesc obj = (CSCBuffMapDesc)LuaScriptMgr.GetNetObjectSelf(L, 1, "CSCBuffMapDesc");
		// The field binding passes object, key, value, so the value is in slot 3.
		obj.id = (int)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_target_buffs(IntPtr L)
	{
		CSCBuffMapDesc obj = (CSCBuffMapDesc)LuaScriptMgr.GetNetObjectSelf(L, 1, "CSCBuffMapDesc");
		// PushArray passes the whole target_buffs array to Lua as one result.
		LuaScriptMgr.PushArray(L, obj.target_buffs);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int set_target_buffs(IntPtr L)
	{
		CSCBuffMapDesc obj = (CSCBuffMapDesc)LuaScriptMgr.GetNetObjectSelf(L, 1, "CSCBuffMapDesc");
		// Converts slot 3 to a CSCBuffMapTargetBuff array and replaces the object's array
		// reference as a whole, without changing any elements already held in the old array.
		obj.target_buffs = LuaScriptMgr.GetArrayObject<CSCBuffMapTargetBuff>(L, 3);
		return 0;
	}
}

/*
 * Exposes CSCUnitSkinCDesc objects to Lua with New, GetClassType and five fields. Each field has a
 * getter that reads the object in slot 1 and pushes one value, and a setter that writes slot 3
 * into it: truncated to int for id, mapid and card, and through GetString for respath and
 * resprefix.
 */
using System;
using LuaInterface;

/// <summary>
/// Lua binding for the config row CSCUnitSkinCDesc: New and a getter and setter per field.
/// </summary>
public class CSCUnitSkinCDescWrap
{
	private static Type classType = typeof(CSCUnitSkinCDesc);

	public static void Register(IntPtr L)
	{
		LuaMethod[] methods = new LuaMethod[]
		{
			new LuaMethod("New", new LuaCSFunction(_CreateCSCUnitSkinCDesc)),
			new LuaMethod("GetClassType", new LuaCSFunction(GetClassType))
		};

		LuaField[] fields = new LuaField[]
		{
			new LuaField("id", new LuaCSFunction(get_id), new LuaCSFunction(set_id)),
			new LuaField("mapid", new LuaCSFunction(get_mapid), new LuaCSFunction(set_mapid)),
			new LuaField("respath", new LuaCSFunction(get_respath), new LuaCSFunction(set_respath)),
			new LuaField("resprefix", new LuaCSFunction(get_resprefix), new LuaCSFunction(set_resprefix)),
			new LuaField("card", new LuaCSFunction(get_card), new LuaCSFunction(set_card)),
		};

		// Registers under the global name CSCUnitSkinCDesc, the same literal every callback passes
		// to GetNetObjectSelf.
		LuaScriptMgr.RegisterLib(L, "CSCUnitSkinCDesc", typeof(CSCUnitSkinCDesc), methods, fields, typeof(System.Object));
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int _CreateCSCUnitSkinCDesc(IntPtr L)
	{
		// Accepts only zero arguments, so CSCUnitSkinCDesc.New() works, while
		// CSCUnitSkinCDesc:New() passes the class table and raises the error below.
		if (LuaDLL.lua_gettop_32(L) == 0)
		{
			LuaScriptMgr.PushObject(L, new CSCUnitSkinCDesc());
			return 1;
		}

		LuaDLL.luaL_error(L, "invalid arguments to method: CSCUnitSkinCDesc.New");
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
		CSCUnitSkinCDesc obj = (CSCUnitSkinCDesc)LuaScriptMgr.GetNetObjectSelf(L, 1, "CSCUnitSkinCDesc");
		LuaScriptMgr.Push(L, obj.id);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int set_id(IntPtr L)
	{
		// The object in slot 1 is modified in place, and 0 results are returned to Lua.
		CSCUnitSkinCDesc obj = (CSCUnitSkinCDesc)LuaScriptMgr.GetNetObjectSelf(L, 1, "CSCUnitSkinCDesc");
		// The field binding passes object, key, value, so the value is in slot 3.
		obj.id = (int)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_mapid(IntPtr L)
	{
		CSCUnitSkinCDesc obj = (CSCUnitSkinCDesc)LuaScriptMgr.GetNetObjectSelf(L, 1, "CSCUnitSkinCDesc");
		LuaScriptMgr.Push(L, obj.mapid);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int set_mapid(IntPtr L)
	{
		CSCUnitSkinCDesc obj = (CSCUnitSkinCDesc)LuaScriptMgr.GetNetObjectSelf(L, 1, "CSCUnitSkinCDesc");
		// Truncating cast, so writing 12.9 stores 12.
		obj.mapid = (int)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_respath(IntPtr L)
	{
		CSCUnitSkinCDesc obj = (CSCUnitSkinCDesc)LuaScriptMgr.GetNetObjectSelf(L, 1, "CSCUnitSkinCDesc");
		LuaScriptMgr.Push(L, obj.respath);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int set_respath(IntPtr L)
	{
		CSCUnitSkinCDesc obj = (CSCUnitSkinCDesc)LuaScriptMgr.GetNetObjectSelf(L, 1, "CSCUnitSkinCDesc");
		// Assigned directly from GetString, with no path checks in this binding.
		obj.respath = LuaScriptMgr.GetString(L, 3);
		return 0;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_resprefix(IntPtr L)
	{
		CSCUnitSkinCDesc obj = (CSCUnitSkinCDesc)LuaScriptMgr.GetNetObjectSelf(L, 1, "CSCUnitSkinCDesc");
		LuaScriptMgr.Push(L, obj.resprefix);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int set_resprefix(IntPtr L)
	{
		CSCUnitSkinCDesc obj = (CSCUnitSkinCDesc)LuaScriptMgr.GetNetObjectSelf(L, 1, "CSCUnitSkinCDesc");
		obj.resprefix = LuaScriptMgr.GetString(L, 3);
		return 0;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_card(IntPtr L)
	{
		CSCUnitSkinCDesc obj = (CSCUnitSkinCDesc)LuaScriptMgr.GetNetObjectSelf(L, 1, "CSCUnitSkinCDesc");
		LuaScriptMgr.Push(L, obj.card);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int set_card(IntPtr L)
	{
		CSCUnitSkinCDesc obj = (CSCUnitSkinCDesc)LuaScriptMgr.GetNetObjectSelf(L, 1, "CSCUnitSkinCDesc");
		// Stored through the same truncating int cast as id and mapid.
		obj.card = (int)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}
}

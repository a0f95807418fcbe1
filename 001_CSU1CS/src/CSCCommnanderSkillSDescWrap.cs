/*
 * Exposes the CSCCommnanderSkillSDesc row to Lua under the same global name. It provides a New
 * constructor, GetClassType, and a getter and setter for its two int fields, id and
 * outbuilding_id. Register must run on a Lua state before scripts use the name, and each field
 * callback fetches the row from stack slot 1.
 */
using System;
using LuaInterface;

/// <summary>
/// Lua binding for the config row CSCCommnanderSkillSDesc: New and a getter and setter per field.
/// </summary>
public class CSCCommnanderSkillSDescWrap
{
	private static Type classType = typeof(CSCCommnanderSkillSDesc);

	public static void Register(IntPtr L)
	{
		LuaMethod[] methods = new LuaMethod[]
		{
			new LuaMethod("New", new LuaCSFunction(_CreateCSCCommnanderSkillSDesc)),
			new LuaMethod("GetClassType", new LuaCSFunction(GetClassType))
		};

		LuaField[] fields = new LuaField[]
		{
			new LuaField("id", new LuaCSFunction(get_id), new LuaCSFunction(set_id)),
			new LuaField("outbuilding_id", new LuaCSFunction(get_outbuilding_id), new LuaCSFunction(set_outbuilding_id)),
		};

		// CSCGameDB fills rows of this class from buildingkill.csv, keyed by their id.
		LuaScriptMgr.RegisterLib(L, "CSCCommnanderSkillSDesc", typeof(CSCCommnanderSkillSDesc), methods, fields, typeof(System.Object));
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int _CreateCSCCommnanderSkillSDesc(IntPtr L)
	{
		// New takes no arguments; any argument raises the Lua error below instead of pushing a
		// row.
		if (LuaDLL.lua_gettop_32(L) == 0)
		{
			LuaScriptMgr.PushObject(L, new CSCCommnanderSkillSDesc());
			return 1;
		}

		LuaDLL.luaL_error(L, "invalid arguments to method: CSCCommnanderSkillSDesc.New");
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
		CSCCommnanderSkillSDesc obj = (CSCCommnanderSkillSDesc)LuaScriptMgr.GetNetObjectSelf(L, 1, "CSCCommnanderSkillSDesc");
		LuaScriptMgr.Push(L, obj.id);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int set_id(IntPtr L)
	{
		// Changing id here does not move the row within CSCGameDB's table, which stays keyed by
		// the id read at load.
		CSCCommnanderSkillSDesc obj = (CSCCommnanderSkillSDesc)LuaScriptMgr.GetNetObjectSelf(L, 1, "CSCCommnanderSkillSDesc");
		// The field binding passes object, key, value, so the value is in slot 3.
		obj.id = (int)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_outbuilding_id(IntPtr L)
	{
		// Pushes outbuilding_id as one number and returns 1 for that one result.
		CSCCommnanderSkillSDesc obj = (CSCCommnanderSkillSDesc)LuaScriptMgr.GetNetObjectSelf(L, 1, "CSCCommnanderSkillSDesc");
		LuaScriptMgr.Push(L, obj.outbuilding_id);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int set_outbuilding_id(IntPtr L)
	{
		CSCCommnanderSkillSDesc obj = (CSCCommnanderSkillSDesc)LuaScriptMgr.GetNetObjectSelf(L, 1, "CSCCommnanderSkillSDesc");
		// outbuilding_id is cast to int like id, so a fractional number loses its fraction, e.g.
		// 12.8 stores 12.
		obj.outbuilding_id = (int)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}
}
